/*
 * Collects validation error messages. HasError turns true once any message is added, and
 * EnsureNoError throws one InvalidOperationException with every message joined by newlines.
 */
using System;
using System.Collections.Generic;

namespace SOLRETOR.Logo.Validators
{
    public class ValidationResult
    {
        public ValidationResult()
        {
            Errors = new List<string>();
        }

        public bool HasError => Errors.Count > 0;

        public List<string> Errors { get; set; }

        public void EnsureNoError()
        {
            if (HasError == false)
            {
                return;
            }

            throw new InvalidOperationException(string.Join(Environment.NewLine, Errors));
        }
    }
}
