/*
 * Guard helpers that throw standard argument exceptions when a value breaks a rule, naming the
 * parameter passed in; the firm and period checks set the ranges the contexts accept.
 */
using System;
using System.Linq;

namespace SOLRETOR.Logo
{
    /// <summary>
    /// Makes the debugger step over these methods instead of into them.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    public static class Check
    {
        public static void NotNull(object param, string paramName) {
            if (param == null) {
                throw new ArgumentNullException(paramName);
            }
        }

        /// <summary>
        /// Null is checked first, so a null collection gives ArgumentNullException; Any then stops
        /// at the first item.
        /// </summary>
        public static void NotEmpty<T>(System.Collections.Generic.IEnumerable<T> param, string paramName) {
            Check.NotNull(param, paramName);
            if (!param.Any<T>()) {
                throw new ArgumentException("The collection must contain at least one item.", paramName);
            }
        }
        
        /// <summary>
        /// A null value passes, but 0 and negatives throw, so 1 is the smallest accepted reference.
        /// </summary>
        public static void Reference(int? param, string paramName) {
            if (param != null && param.Value <= 0) {
                throw new ArgumentOutOfRangeException(paramName);
            }
        }
        
        public static void EnumDefined(Enum param, string paramName) {
            if(!Enum.IsDefined(param.GetType(), param)) {
                throw new ArgumentException($"The value '{param}' of parameter '{paramName}' is not defined in '{param.GetType().FullName}'");
            }
        }

        public static void FirmNo(short firmNo, string paramName) {
            if (firmNo < 1 || firmNo > 999) {
                throw new ArgumentOutOfRangeException(paramName);
            }
        }

        public static void PeriodNo(short periodNo, string paramName) {
            if (periodNo < 1 || periodNo > 99) {
                throw new ArgumentOutOfRangeException(paramName);
            }
        }
        
        /// <summary>
        /// Both bounds are inclusive: with 1 and 10, both 1 and 10 pass and 11 throws.
        /// </summary>
        public static void Range(int value, string paramName, int minimumValue, int maximumValue) {
            if (value < minimumValue || value > maximumValue) {
                throw new ArgumentOutOfRangeException(paramName, $"The '{paramName}' parameter must be between {minimumValue} and {maximumValue}.");
            }
        }
    }
}
