/*
 * Declares a callback type that takes one untyped state object and returns nothing.
 */
namespace CostSys.Common.Utility.LOG.Helper
{
        public delegate void FileUpdate(object state);
    
}
