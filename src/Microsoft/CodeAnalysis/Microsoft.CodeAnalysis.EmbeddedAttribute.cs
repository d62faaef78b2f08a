namespace Microsoft.CodeAnalysis {

  /// <summary>
  /// Marker attribute with no data, kept internal to this assembly.
  /// </summary>
  internal sealed class EmbeddedAttribute : System.Attribute {

      public EmbeddedAttribute() {
      }
  }
}
