/*
 * A plain generic holder for up to ten typed values, each exposed as a settable property named by
 * its position, with no logic of its own.
 */
using System;
using System.ComponentModel;

namespace BH.Engine.Verification.Objects
{
    [Description("Object used to pass the variables to a formula. Generic with multiple type parameters because CSharpScript.EvaluateAsync method requires a strongly typed object and Expando does not work.")]
    public class FormulaVariables<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10>
    {
        /// <summary>
        /// Properties that are never set keep the default of their type, such as null or zero.
        /// </summary>
        public T1 Variable1 { get; set; }
        public T2 Variable2 { get; set; }
        public T3 Variable3 { get; set; }
        public T4 Variable4 { get; set; }
        public T5 Variable5 { get; set; }
        public T6 Variable6 { get; set; }
        public T7 Variable7 { get; set; }
        public T8 Variable8 { get; set; }
        public T9 Variable9 { get; set; }
        public T10 Variable10 { get; set; }
    }
}
