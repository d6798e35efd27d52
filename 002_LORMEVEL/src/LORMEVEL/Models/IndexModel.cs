/*
 * Holds 0-based indexes parsed from comma-separated 1-based text and exposes their count, each
 * entry, the first entry, the largest entry and enumeration for foreach.
 */
using System.Collections.Generic;
using System.Linq;

namespace LORMEVEL.Models
{
    /// <summary>
    /// インデックスモデルクラス
    /// </summary>
    public class IndexModel
    {
        List<int> body = new List<int>();

        public int Count
        {
            get { return this.body.Count; }
        }

        public int this[int index]
        {
            get { return this.body[index]; }
        }
        bool isEmpty = false;
        public bool IsEmpty
        {
            get { return this.isEmpty; }
        }

        public int First
        {
            // On an empty list, First throws ArgumentOutOfRangeException and Max throws
            // InvalidOperationException.
            get { return this.body[0]; }
        }

        public int Max
        {
            get { return this.body.Max(); }
        }

        public IEnumerator<int> GetEnumerator()
        {
            foreach (var it in this.body)
            {
                yield return it;
            }
        }

        public static IndexModel Parse(string text)
        {
            var obj = new IndexModel();

            var splited = text.Split(',');

            // Only the first piece is checked, so "" or ",3" gives IsEmpty true with no indexes,
            // while "3," throws on its empty second piece.
            obj.isEmpty = string.IsNullOrEmpty(splited[0]);
            if (obj.isEmpty)
            {
                return obj;
            }

            for (int i = 0; i < splited.Length; i++)
            {
                // For example, "2, 5" gives [1, 4].
                obj.body.Add(int.Parse(splited[i].Trim()) - 1);
            }

            return obj;
        }
    }
}
