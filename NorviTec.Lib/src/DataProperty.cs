/*
 * A single name-value pair of strings.
 */
namespace NorviTec {
  public class DataProperty {
    public string Name { get; set; }
    public string Value { get; set; }
  }
}
