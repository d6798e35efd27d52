/*
 * Models one line of an INI-style file: a key=value pair, a comment-only line, or a shared
 * blank-line placeholder. ToString renders a pair either with its comment padded onto the same
 * line or with the comment written above as '#' lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Arch.IO
{
    public class Entry
    {
        public const int MaxLineCharCount = 40;

        /// <summary>
        /// One shared instance stands for every blank line; its key never reaches the output
        /// because ToString returns an empty string for it.
        /// </summary>
        public static Entry Empty = new Entry() { is_empty = true, key = "-Empty Line-" };

        private string key;
        private string value;
        private string comment;
        private bool is_empty;
        private bool is_comment_on = true;
        private bool is_comment_only;

        public string Key
        {
            get { return key; }
            set { key = value; }
        }

        public string Value
        {
            get { return value; }
            set { this.value = value; }
        }

        public string Comment
        {
            get { return comment; }
            set { comment = value; }
        }

        public bool IsCommentON
        {
            get { return is_comment_on; }
            set { is_comment_on = value; }
        }

        public bool IsEmpty
        {
            get { return is_empty; }
        }

        public Entry() { }

        /// <summary>
        /// A comment-only entry is written back verbatim, with no '#' added.
        /// </summary>
        public Entry(string comment)
        {
            this.is_comment_only = true;
            this.comment = comment;
        }

        public override string ToString()
        {
            return ToString(true);
        }

        public string ToString(bool is_inline_comment)
        {
            if (is_empty) return string.Empty;
            if (is_comment_only) return comment;

            // With no comment, or with comments switched off, the output is just "key=value".
            if (string.IsNullOrEmpty(comment) || !is_comment_on)
                return string.Format("{0}={1}", key, value);

            StringBuilder buffer = new StringBuilder();
            if (!is_inline_comment)
            {
                // Splits on both CR and LF and drops blank pieces; lines already starting with '#'
                // or ',' are kept as they are, and any other line gets a "# " prefix.
                foreach (string line in comment.Split(Environment.NewLine.ToArray(), StringSplitOptions.RemoveEmptyEntries))
                {
                    if (line.StartsWith("#") || line.StartsWith(","))
                    {
                        buffer.AppendLine(line);
                    }
                    else
                    {
                        buffer.AppendLine(string.Format("# {0}", line));
                    }
                }
            }
            buffer.AppendFormat("{0}={1}", key, value);
            if (is_inline_comment)
            {
                // At this point the buffer holds only "key=value", so "a=1" (3 chars) gets 37
                // spaces and the comment starts at column 40; for pairs longer than 40 chars the
                // padding is zero.
                buffer.Append(' ', Math.Max(0, MaxLineCharCount - buffer.ToString().Length));
                buffer.AppendFormat("# {0}", comment);
            }
            return buffer.ToString();
        }

        /// <summary>
        /// Pairs comment lines with entries by index; Trim removes a trailing '\r', and any extra
        /// lines or extra entries are ignored.
        /// </summary>
        public static void SetComments(List<Entry> entries, string comments)
        {
            string[] array = comments.Split(new char[] { '\n' });

            for (int i = 0; i < Math.Min(entries.Count, array.Length); i++)
            {
                entries[i].Comment = array[i].Trim();
            }
        }
    }
}
