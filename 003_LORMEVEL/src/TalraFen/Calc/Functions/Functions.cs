/*
 * Routes a function call in formula text to the first registered FunctionBase whose IsMatch
 * accepts it, with IfFunction tried before PowFunction. Text that no item matches falls through to
 * a NullFunction, so Get never returns null, GetMethodData yields null and VerifyIf throws
 * NotSupportedException.
 */
using System.Collections.Generic;

namespace TalraFen.Calc.Functions
{
    public class Functions
    {
        /// <summary>
        /// Shared instance created once by the static field; the constructor stays public, so other
        /// instances with their own Items lists can exist.
        /// </summary>
        public static Functions Instance
        {
            get { return _Instance; }
            private set { _Instance = value; }
        }

        private static Functions _Instance = new Functions();

        public List<FunctionBase> Items
        {
            get { return _Items; }
            // Replacing the list drops the two built-in functions unless the new list contains
            // them again.
            set { this._Items = value; }
        }

        private List<FunctionBase> _Items = new List<FunctionBase>();

        public Functions()
        {
            this._Items.Add(new IfFunction());
            this._Items.Add(new PowFunction());
        }

        private NullFunction NullFunction = new NullFunction();

        /// <summary>
        /// True when any registered item matches; NullFunction is not consulted here because it
        /// never matches.
        /// </summary>
        public bool IsMatch(string text)
        {
            foreach (var item in this._Items)
            {
                if (item.IsMatch(text))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// 文字列の関数を取得
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public FunctionBase Get(string text)
        {
            foreach (var item in this._Items)
            {
                if (item.IsMatch(text))
                    return item;
            }

            return this.NullFunction;
        }

        /// <summary>
        /// Only the first matching item verifies the text, so an earlier match hides any later item
        /// that would also match.
        /// </summary>
        public void VerifyIf(string text)
        {
            foreach (var item in this._Items)
            {
                if (item.IsMatch(text))
                {
                    item.VerifyIf(text);
                    return;
                }
            }

            this.NullFunction.VerifyIf(text);
        }

        /// <summary>
        /// 関数の値を計算して返します。
        /// </summary>
        /// <param name="text"></param>
        /// <param name="tags"></param>
        /// <returns></returns>
        public object GetMethodData(string text, List<LORMEVEL.Calc.MethodArg> tags)
        {
            foreach (var item in this._Items)
            {
                if (item.IsMatch(text))
                {
                    return item.GetMethodData(text, tags);
                }
            }

            return this.NullFunction.GetMethodData(text, tags);
        }
    }
}
