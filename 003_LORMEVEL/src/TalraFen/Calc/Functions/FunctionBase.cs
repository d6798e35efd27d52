using System;
using System.Collections.Generic;
using System.Linq;
using LORMEVEL.Calc;

namespace TalraFen.Calc.Functions
{
    public abstract class FunctionBase
    {
        public abstract bool IsMatch(string text);

        public abstract List<MethodArg> GetMethodTags(string text);

        /// <summary>
        /// 関数の使い方が正しいか検証します。
        /// </summary>
        /// <param name="text"></param>
        public abstract void VerifyIf(string text);

        /// <summary>
        /// 関数の値を計算して返します。
        /// </summary>
        /// <param name="text"></param>
        /// <param name="tags"></param>
        /// <returns></returns>
        public abstract object GetMethodData(string text, List<MethodArg> tags);

        /// <summary>
        /// Number of arguments the subclass expects; subclasses compare the GetArgs length against
        /// it before touching any argument.
        /// </summary>
        protected abstract int ArgCount { get; }

        /// <summary>
        /// Concatenates the tags of every argument in argument order; nothing is de-duplicated
        /// here.
        /// </summary>
        protected List<MethodArg> GetMethodTags(string[] args)
        {
            List<MethodArg> answer = new List<MethodArg>();

            foreach (var exp in args)
            {
                var parser = this.Parse(exp);
                answer.AddRange(parser.GetMethodArgs());
            }

            return answer;
        }

        protected string GetArgText(string text)
        {
            // Takes the text between the first '(' and the last ')', so "if(a, b, c)" gives "a, b,
            // c"; if either bracket is missing, the text is returned whole.
            var index = text.IndexOf('(');
            var index2 = text.LastIndexOf(')');

            if (index == -1 || index2 == -1)
                return text;

            return text.Substring(index + 1, index2 - index - 1);
        }

        protected string[] GetArgs(string text)
        {
            var args = this.GetArgText(text);
            // Splits on every comma, including commas inside nested calls, so "if(pow(a,2),b,c)"
            // yields four pieces.
            var exps = args.Split(new char[] { ',' });
            return exps.Select(d => d.Trim()).ToArray();
        }

        protected void VerifyIf(string[] args)
        {
            foreach (var exp in args)
            {
                var parser = this.Parse(exp);
                parser.VerifyIf();
            }
        }

        protected double ToDouble(object text)
        {
            if (text == null)
                return double.NaN;

            // A result whose lower-cased text equals Messages.MethodParser_NoData is treated as
            // missing and becomes NaN, the same as null.
            if (text.ToString().ToLower() == Messages.MethodParser_NoData)
                return double.NaN;
            double answer;
            // The TryParse outcome is ignored, so unparsable text such as "abc" yields 0, not NaN.
            double.TryParse(text.ToString(), out answer);
            return answer;
        }

        protected MethodParser Parse(string text)
        {
            return new MethodParser(text);
        }

        protected bool ContainsTag(string text)
        {
            return text.Contains(Messages.MethodParser_TagStartWord);
        }
    }
}
