/*
 * Property validator that compares a DateTimeOffset with another property of the same object,
 * named by string and read through reflection. A null on either side passes. A non-null value of
 * another type fails with "Unknown value type" when the comparand is non-null. Both comparisons
 * are strict.
 */
using Server.Syverex.Favorite.SDK.Enums;
using System;
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace Server.Syverex.Favorite.SDK.Models.Validations
{
    [AttributeUsage(AttributeTargets.Property)]
    public class DataCompareAttribute : ValidationAttribute
    {
        private string CompareToFieldName { get; set; }
        private ValueComparison ComparisonOperator { get; set; }

        public DataCompareAttribute(string compareToFieldName, ValueComparison comparisonOperator)
        {
            this.CompareToFieldName = compareToFieldName;
            this.ComparisonOperator = comparisonOperator;
        }

        /// <summary>
        /// Example: when From equals To, both IsLessThan on From and IsGreaterThan on To fail, so
        /// both error messages are reported.
        /// </summary>
        protected override ValidationResult IsValid(object value1, ValidationContext validationContext)
        {
            if(value1 == null)
            {
                return ValidationResult.Success;
            }

            // GetProperty returns null for a name that matches no property, and the
            // null-conditional turns that into a passing result.
            var property = validationContext.ObjectType.GetProperty(CompareToFieldName);
            var value2 = property?.GetValue(validationContext.ObjectInstance, null);

            if(value2 == null)
            {
                return ValidationResult.Success;
            }
            
            // A boxed DateTimeOffset? reports its type as DateTimeOffset, so nullable properties
            // such as To reach this branch.
            if (value1.GetType() == typeof(DateTimeOffset))
            {
                var dateTime1 = (DateTimeOffset)value1;
                var dateTime2 = (DateTimeOffset)value2;

                switch (ComparisonOperator)
                {
                    case ValueComparison.IsLessThan:
                        return dateTime1 < dateTime2
                        ? ValidationResult.Success
                        : new ValidationResult(this.ErrorMessage);
                    case ValueComparison.IsGreaterThan:
                        return dateTime1 > dateTime2
                        ? ValidationResult.Success
                        : new ValidationResult(this.ErrorMessage);
                }
            }

            // Also reached when the operator matches neither case.
            return new ValidationResult("Unknown value type");
        }
    }
}
