namespace EvlaNor.Gauge.ImageProcessing
{
  /// <summary>
  /// 8-bit grey image; Pixels is indexed [x, y], 0 is black and 255 white.
  /// </summary>
  public class GrayScaleImage
  {
    public GrayScaleImage(int width, int height)
    {
      Pixels = new byte[width, height];
    }

    public byte[,] Pixels { get; }
    public int Width { get { return Pixels.GetLength(0); } }
    public int Height { get { return Pixels.GetLength(1); } }
  }
}
