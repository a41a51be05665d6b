namespace EvlaNor.Gauge.ImageProcessing
{
  public static class Adjustment
  {
    /// <summary>
    /// Turns pixels below level black and the rest white, in place; returns the same image.
    /// </summary>
    public static GrayScaleImage Threshold(GrayScaleImage image, int level)
    {
      for (int x = 0; x < image.Width; x++)
        for (int y = 0; y < image.Height; y++)
          image.Pixels[x, y] = (byte)(image.Pixels[x, y] < level ? 0 : 255);
      return image;
    }
  }
}
