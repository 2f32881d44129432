/// <summary>
/// The result a matchEnd message carries, kept for the end-of-match scene.
/// </summary>
public enum MatchEndType {
    victory,
    defeat
}
