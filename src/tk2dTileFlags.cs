/// <summary>
/// Combinable tile flags on bits 24, 25 and 26: FlipX, FlipY and Rot90.
/// </summary>
[System.Flags]
public enum tk2dTileFlags {
    None = 0,
    FlipX = 0x01000000,
    FlipY = 0x02000000,
    Rot90 = 0x04000000,
}
