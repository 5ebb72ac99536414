/*
 * An attribute holding two integers set by its only constructor; with no AttributeUsage it may be
 * applied to any target.
 */
using System;

namespace CostSys.Bussiness.Entities
{
    public class MonthAttribute : Attribute
    {
        public enum NameEnum { Index, Name };
        public int Value { get; set; }
        public int Name { get; set; }
        public MonthAttribute(int value, int name)
        {
            Value = value;
            Name = name;
        }
    }
}
