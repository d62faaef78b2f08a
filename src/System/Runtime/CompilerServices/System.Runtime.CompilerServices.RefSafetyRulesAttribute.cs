namespace System.Runtime.CompilerServices {

  /// <summary>
  /// One per module, holding the ref safety rules version the module follows.
  /// </summary>
  [System.AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
  internal sealed class RefSafetyRulesAttribute : System.Attribute {

      public readonly int Version;

      public RefSafetyRulesAttribute(int version) {
          this.Version = version;
      }
  }
}
