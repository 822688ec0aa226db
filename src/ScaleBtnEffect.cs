/// <summary>
/// The scale pulse of ButtonEffect, on the tools and buttons that the scripts give this name.
/// </summary>
public class ScaleBtnEffect : ButtonEffect {
}
