/*
 * Defines an attribute that tags a property with one integer, plus a plain key, name and status
 * record for enum-like entries.
 */
using System;

namespace CostSys.Bussiness.Entities
{
    [AttributeUsage(AttributeTargets.Property)]
    public class CommonSetAttribute:Attribute
    {
        public int Value { get; set; }
        public CommonSetAttribute(int value)
        {
            Value = value;
        }
    }
    public class EnumEntity
    {
        public int EnumKey { get; set; }
        public string EnumName { get; set; }
        public int Status { get; set; }

    }
}
