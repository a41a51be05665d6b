using System.Drawing;

namespace EvlaNor.Gauge.ImageProcessing
{
  public class ColorImage
  {
    readonly Bitmap Bitmap;

    public ColorImage(Image image)
    {
      Bitmap = new Bitmap(image);
    }

    public GrayScaleImage ToGrayScaleImage()
    {
      GrayScaleImage result = new GrayScaleImage(Bitmap.Width, Bitmap.Height);
      for (int x = 0; x < Bitmap.Width; x++)
        for (int y = 0; y < Bitmap.Height; y++)
        {
          Color c = Bitmap.GetPixel(x, y);
          // Luma weights, so that grey follows perceived brightness.
          result.Pixels[x, y] = (byte)(0.299 * c.R + 0.587 * c.G + 0.114 * c.B);
        }
      return result;
    }
  }
}
