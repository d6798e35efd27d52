/*
 * Holds one record's time of day and its cell values in name order; ToString renders the time
 * followed by the values, all comma-separated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace FormatConverter
{
	public class CSVRecord
	{
		public TimeSpan Time;
		public List<string> Data = new List<string>();
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < Data.Count; i++)
			{
				if (i != 0)
					sb.Append(",");
				sb.AppendFormat("{0}", Data[i]);
			}

			return string.Format("{0},{1}", Time, sb);
		}
	}
}
