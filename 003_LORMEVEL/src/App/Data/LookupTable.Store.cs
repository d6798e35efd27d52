namespace App.Data
{
    /// <summary>
    /// This table is the second half of jy.lp: it reads jy.lp's cache and decodes through jy.lp.
    /// </summary>
    internal partial class LookupTable
    {
        private static string[] Strings => jy.lp.akr;

        private static string aks(int index, int offset, int length)
        {
            return jy.lp.aks(index, offset, length);
        }
    }
}
