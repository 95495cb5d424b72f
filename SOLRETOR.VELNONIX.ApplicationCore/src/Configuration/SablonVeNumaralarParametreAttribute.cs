using System;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{
    /// <summary>
    /// Marks an int setting as a template id of the given template type; 0 means the built-in
    /// behaviour ("Varsayılan"). The settings editor offers it as a choice, not a number.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
    public sealed class SablonVeNumaralarParametreAttribute : Attribute
    {
        public SablonVeNumaralarParametreAttribute(SablonVeNumaralarTuru tur)
        {
            this.Tur = tur;
        }

        public SablonVeNumaralarTuru Tur { get; }
    }
}
