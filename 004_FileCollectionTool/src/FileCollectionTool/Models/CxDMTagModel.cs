/*
 * Holds one tag's header data: its grid index, logical address, name, unit and name-found flag.
 */
namespace FileCollectionTool.Models
{
    public class CxDMTagModel
    {
        public int Index { get; set; }

        public string LogicalAddress { get; set; } = null!;

        public string Name { get; set; } = null!;

        public string Unit { get; set; } = null!;

        public bool IsNameFound { get; set; } = false;
    }
}
