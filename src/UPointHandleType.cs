/// <summary>
/// Kinds of UPoint handle; INVALID, with value 0, is the enum's default.
/// </summary>
public enum UPointHandleType {
  NEUTRALPOINT = 8,
  WHITEPOINT = 7,
  BLACKPOINT = 6,
  REDEYE = 5,
  COLOR_ALL = 4,
  COLOR_BCW = 3,
  COLOR_HSB = 2,
  COLOR_RGB = 1,
  INVALID = 0
}
