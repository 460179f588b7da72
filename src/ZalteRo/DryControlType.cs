namespace ZalteRo
{
    using System.Collections.Generic;

    /// <summary>
    /// Control types offered for dry-contact targets (the table defDryControlType, names from
    /// defKeyFunType).
    /// </summary>
    public static class DryControlType
    {
        /// <summary>The dry-contact control types in the order of their numbers.</summary>
        public static List<ControlTypeInfo> myPublicDryControlType = new List<ControlTypeInfo>();

        /// <summary>
        /// Fills myPublicDryControlType, names in the current language.
        /// </summary>
        public static void LoadButtonCoontrolTypeFromDatabaseToPublicClass()
        {
            myPublicDryControlType = ButtonControlType.LoadTypes(
                "select f.KeyFunType, f.FunTypeNameChn, f.FunTypeNameEng from defDryControlType d " +
                "inner join defKeyFunType f on f.KeyFunType = d.KeyFunType order by f.KeyFunType");
        }
    }
}
