namespace EvlaNor.Gauge
{
  public class GaugeLimitRange
  {
  }
}
