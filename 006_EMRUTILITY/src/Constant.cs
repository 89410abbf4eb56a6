namespace EMR.UTILITY
{
    public static class Constant
    {
        /// <summary>
        /// Case-insensitive "column contains keyword": {0} = escaped, lower-cased keyword, {1} = column name.
        /// </summary>
        public const string keyWordSql = "LOWER({1}) LIKE '%{0}%'";
    }
}
