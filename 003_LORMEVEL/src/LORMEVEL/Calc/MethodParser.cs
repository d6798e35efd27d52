/*
 * Parses a formula text into a binary tree and evaluates it. Each node splits its text at the
 * lowest-precedence operator outside parentheses and tag brackets. It keeps that operator as its
 * Text and builds Left and Right nodes from the two sides, which parse themselves in turn; a node
 * with no operator is an operand leaf. Postorder traversal yields a reverse Polish token list,
 * which GetMethodArgs scans for tags and functions, GetResult evaluates with a stack against the
 * tags' Data, and VerifyIf checks token by token. TraverseInorder and ToString rebuild a fully
 * parenthesised text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Functions = TalraFen.Calc.Functions;

namespace LORMEVEL.Calc
{
    public class MethodParser
    {

        /// <summary>
        /// Both are null for an operand leaf. For a prefix not, Left holds an empty node that
        /// traversal skips.
        /// </summary>
        public MethodParser Left;
        public MethodParser Right;
        public MethodParser()
        {
        }

        public MethodParser(string text)
        {
            Text = text;
        }

        private string _Text;
        /// <summary>
        /// Each assignment re-parses, replacing Left and Right. For an operator node it also
        /// overwrites _Text with the operator itself.
        /// </summary>
        public string Text
        {
            get { return _Text; }
            set {
                _Text = value;
                Parse();
            }
        }

        /// <summary>
        /// Example: "a+b*c" gives "( a + ( b * c ) )" in order, and trimBracket drops the outer
        /// pair, so the result is "a + ( b * c )".
        /// </summary>
        public override string ToString()
        {
            return trimBracket(string.Join(" ", TraverseInorder().ToArray())).Trim();
        }

        /// <summary>
        /// Also true for the empty Left node made for a prefix not.
        /// </summary>
        public bool IsEmpty {
            get {
                return string.IsNullOrEmpty(_Text);
            }
        }
        //最後に計算が行われるオペレータか、オペランドの場合
        public void Parse()
        {
            if (string.IsNullOrEmpty(_Text))
                return;

            // Spaces are removed everywhere, including inside tag brackets, so word operators sit
            // right against their operands: "[a] and [b]" becomes "[a]and[b]".
            string text = trimBracket(_Text.Replace(" ", string.Empty));

            int oplen;
            int n = searchOperator(text, out oplen);//空白は無視に注意
                                                    //オペランドの場合
            if (n < 0)
            {
                // A leaf keeps _Text as it was assigned. Child nodes receive text already stripped
                // of spaces and outer parentheses.
                Left = null;
                Right = null;
                return;
            }

            //左右のノードに文字列を代入して、再帰的に構文木を作る
            Left = new MethodParser(trimBracket(text.Substring(0, n)));
            Right = new MethodParser(trimBracket(text.Substring(n + oplen)));

            //ノードにはオペレータ自身の文字を保存しておこう
            _Text = text.Substring(n, oplen);
        }

        /// <summary>
        /// Removes outer parentheses only when they enclose the whole text. In "(a)+(b)" the depth
        /// reaches zero at the first ')', so the text is returned unchanged, while "((a+b))" loses
        /// both pairs through the recursive call. "((a)" throws because the depth is still 2 at the
        /// end.
        /// </summary>
        private string trimBracket(string text)
        {
            if (!text.StartsWith("(") || !text.EndsWith(")"))
                return text;

            int c = 1;
            for (int i = 1; i < text.Length - 1; i++)
            {
                if (text[i] == '(') c++;
                else
                   if (text[i] == ')') c--;
                if (c == 0) return text;
            }

            if (c != 1)
                throw new Exception(string.Format("括弧の数が前後で合いません。[{0}]", text));

            text = text.Substring(1, text.Length - 2);
            if (text.StartsWith("("))
                return trimBracket(text);

            return text;
        }

        //オペレータの探索。+-は*/より優先順位が低い
        private int searchOperator(string text, out int oplen)
        {
            // Levels, lowest first: 0 for || and or, 1 for && and and, 2 for comparisons, 3 for +
            // and -, 4 for * and /, 5 for not and !. The result is the position of the last
            // depth-zero operator at the lowest level seen, or -1 when there is none, and oplen
            // gives its length.
            oplen = 1;
            if (string.IsNullOrEmpty(text))
                return -1;

            int res = -1;
            int paren = 0; //括弧の深さ
            int ope = 0; //演算子のレベル
            // Starting above every level lets the first operator found qualify.
            int minOpe = 6;
            bool Literal = false;
            int ol = 1;
            for (int i = 0; i < text.Length; i++)
            {
                bool flg = false;

                //3文字演算子
                if (i < text.Length - 2)
                {
                    string str = text.Substring(i, 3);
                    if (str == "and" || str == "not")
                    {
                        ope = str == "and" ? 1 : 5;
                        flg = true;
                        ol = 3;
                    }
                }

                //2文字演算子
                if (i < text.Length - 1)
                {
                    string str = text.Substring(i, 2);
                    switch (str)
                    {
                        case "==":
                        case "!=":
                        case "<>":
                        case ">=":
                        case "<=":
                            ope = 2;
                            flg = true;
                            ol = 2;
                            break;
                        case "&&":
                            ope = 1;
                            flg = true;
                            ol = 2;
                            break;
                        case "||":
                        case "or":
                            ope = 0;
                            flg = true;
                            ol = 2;
                            break;
                    }
                }

                //二重Literal回避
                if (text[i] == '[' || text[i] == ']')
                    Literal = !Literal;

                if (Literal)
                    continue;

                //他演算子
                if (!flg)
                {
                    ol = 1;

                    switch (text[i])
                    {
                        case '<':
                        case '>':
                            ope = 2;
                            break;
                        case '!':
                            ope = 5;
                            break;
                        case '-':
                            // A minus at the start or after an operator is the sign of its number.
                            if (i == 0 || !(char.IsDigit(text[i - 1]) || text[i - 1] == ']' || text[i - 1] == ')'))
                                continue;
                            ope = 3;
                            break;
                        case '+':
                            ope = 3;
                            break;
                        case '*':
                        case '/':
                            ope = 4;
                            break;
                        // Parentheses only change the depth. Operators inside them are not split
                        // points at this level; trimBracket exposes them later in the child node.
                        case '('://括弧
                            paren++;
                            continue;
                        case ')':
                            paren--;
                            continue;
                        default:
                            continue;
                    }
                }

                // A prefix not binds tightest and is the split point only at the start.
                if (ope == 5 && i > 0)
                    continue;

                // Using <= makes a later operator of the same level replace an earlier one, so
                // "a-b-c" is grouped as (a-b)-c.
                if (paren == 0 && ope <= minOpe)
                {
                    minOpe = ope;
                    res = i;
                    oplen = ol;
                }

                // Steps over the second character of a multi-character operator. The third
                // character of and or not matches nothing and is passed by.
                if (flg)
                    i++;
            }

            return res;
        }

        /// <summary>
        /// 後順に文字配列取得
        /// </summary>
        /// <returns></returns>
        public List<string> TraversePostorder()
        {
            // Children come before the node, which gives reverse Polish order: "[a]+[b]*2" yields
            // [a], [b], 2, *, +. Empty texts, such as the Left of a prefix not, add nothing.
            List<string> res = new List<string>();

            //再帰的に取得
            if (Left != null) res.AddRange(Left.TraversePostorder());

            if (Right != null) res.AddRange(Right.TraversePostorder());

            if (!string.IsNullOrEmpty(_Text) && !string.IsNullOrEmpty(_Text.Trim()))
                res.Add(_Text);

            return res;
        }


        /// <summary>
        /// 中順に文字配列取得
        /// </summary>
        /// <returns></returns>
        public List<string> TraverseInorder()
        {
            // Every node with two children is wrapped in a pair of parentheses. A prefix not also
            // gets a pair, because its empty Left node is not null.
            List<string> res = new List<string>();

            //直ノードに対する計算で括弧がない場合の処理
            if (Left != null && Right != null) res.Add("(");


            //再帰的に取得
            if (Left != null) res.AddRange(Left.TraverseInorder());

            res.Add(_Text);


            if (Right != null) res.AddRange(Right.TraverseInorder());

            //直ノードに対する計算で括弧がない場合の処理
            if (Left != null && Right != null) res.Add(")");

            return res;
        }



        /// <summary>
        /// メソッドタグリスト取得
        /// </summary>
        /// <returns></returns>
        public List<MethodArg> GetMethodArgs()
        {
            // Indices follow postorder and are shared between plain tags and the tags returned for
            // matching functions. A tag written twice gives two entries with the same TagName.
            List<MethodArg> result = new List<MethodArg>();
            List<string> arr = TraversePostorder();

            if (arr.Count == 0)
                return result;


            int cnt = 0;

            foreach (string txt in arr)
            {
                // A token is a tag when it opens with '[' and its second character is not ']';
                // setting TagName parses it and may throw. Numbers and operators that no function
                // matches add nothing.
                if (txt[0] == '[' && txt[1] != ']')
                {

                    result.Add(new MethodArg()
                    {
                        Index = cnt++,
                        TagName = txt
                    });
                }
                else
                {
                    if (Functions.Functions.Instance.IsMatch(txt))
                    {
                        List<MethodArg> args = Functions.Functions.Instance.Get(txt).GetMethodTags(txt);
                        foreach (var arg in args)
                            arg.Index = cnt++;//Functions番号割り振り

                        result.AddRange(args);



                    }
                }
            }


            return result;
        }

        /// <summary>
        /// Evaluates the postorder tokens with a stack. A missing tag, or a null operand reaching
        /// not or a binary operator, ends the evaluation with null. Numbers are pushed as decimals
        /// and tags as their Data object. Example: "[a]/[b]" with Data "6" and "0" pushes null at
        /// the division, and null is returned.
        /// </summary>
        public object GetResult(List<MethodArg> tags)
        {
            List<string> arr = TraversePostorder();

            if (arr.Count == 0)
                return null;

            Stack<object> stack = new Stack<object>();
            foreach (string str in arr)
            {
                if (str[0] == '[')
                {
                    //Literal参照
                    var tag = tags.Find(t => t.TagName == str);
                    if (tag == null)
                        return null;

                    stack.Push(tag.Data);
                }
                else if (Functions.Functions.Instance.IsMatch(str))
                {
                    //Function
                    stack.Push(Functions.Functions.Instance.GetMethodData(str, tags));
                }
                else
                {
                    //演算子
                    decimal dec;
                    if (decimal.TryParse(str, out dec))
                    {
                        //数値
                        stack.Push(dec);
                    }
                    else if (str != "!=" && (str.ToLower() == "not" || str[0] == '!'))
                    {
                        // The operand is read as an int: "True" or 1 counts as true, and text that
                        // does not parse as an int, such as "1.5", counts as 0 and is negated to
                        // 1.
                        object val = stack.Pop();
                        if (val == null)
                            return null;
                        stack.Push(parseBool(val) == 0 ? 1 : 0);
                        continue;
                    }
                    else if (IsOpName(str))
                    {
                        //記号
                        if (stack.Count < 2)
                            throw new Exception(string.Format("演算子の記号が不正です[{0}]", str));

                        // The right operand is on top, so it is popped first. For "10-4", ans is 4
                        // and op1 is 10, giving 6.
                        object ans = stack.Pop();
                        object op1 = stack.Pop();
                        if (ans == null || op1 == null)
                            return null;

                        //計算
                        double op2 = parseDouble(ans);
                        double op3 = parseDouble(op1);

                        switch (str.ToLower())
                        {
                            case "+":
                                stack.Push(op3 + op2);
                                break;
                            case "-":
                                stack.Push(op3 - op2);
                                break;
                            case "*":
                                stack.Push(op3 * op2);
                                break;
                            case "/":
                                // Division by zero pushes null, which makes the next operator, or
                                // the final result, null.
                                if (op2 == 0)
                                {
                                    stack.Push(null);
                                    break;
                                }
                                stack.Push(op3 / op2);
                                break;
                            case "==":
                                stack.Push(op3 == op2);
                                break;
                            case "!=":
                            case "<>":
                                stack.Push(op3 != op2);
                                break;
                            case ">":
                                stack.Push(op3 > op2);
                                break;
                            case ">=":
                                stack.Push(op3 >= op2);
                                break;
                            case "<":
                                stack.Push(op3 < op2);
                                break;
                            case "<=":
                                stack.Push(op3 <= op2);
                                break;
                            case "&&":
                            case "and":
                                // Any non-zero side counts as true, and the result is pushed as a
                                // bool.
                                stack.Push(op3 != 0 && op2 != 0);
                                break;
                            case "||":
                            case "or":
                                stack.Push(op3 != 0 || op2 != 0);
                                break;
                            default:
                                stack.Push(str);
                                break;
                        }
                    }
                    else
                    {
                        throw new Exception(string.Format("演算子の記号が不正です[{0}]", str));
                    }
                }
            }

            // Exactly one value must remain on the stack; otherwise an exception is thrown.
            if (stack.Count != 1)
                throw new Exception("計算が実行できませんでした。");

            object value = stack.Pop();

            double d;
            // Non-numeric results become null, except comparison results and the texts "null" and
            // "ng", which pass through.
            if (value != null && !(value is bool) && value.ToString().ToLower() != "null" && value.ToString().ToLower() != "ng"
                && !double.TryParse(value.ToString(), out d))
            {
                value = null;
            }

            return value;
        }

        /// <summary>
        /// Word operators are matched regardless of case. Not and ! are handled before this check
        /// in GetResult.
        /// </summary>
        private bool IsOpName(string valFunction)
        {
            bool res = false;
            switch (valFunction.ToLower())
            {
                case "+":
                case "-":
                case "*":
                case "/":
                case "==":
                case "!=":
                case "<>":
                case ">":
                case ">=":
                case "<":
                case "<=":
                case "&&":
                case "and":
                case "||":
                case "or":
                    res = true;
                    break;
            }

            return res;
        }

        private double parseDouble(object val)
        {
            // Order matters here: bool texts are checked first, then "na" in any case, and last a
            // plain parse whose failure leaves 0.
            if (bool.TrueString == val.ToString())
                return 1;

            if (bool.FalseString == val.ToString())
                return 0;

            if("na" == val.ToString().ToLower())
                return double.NaN;

            double res;
            double.TryParse(val.ToString(), out res);
            return res;
        }

        private int parseBool(object val)
        {
            // Same order as parseDouble without the "na" case, so text that is not an int gives 0.
            if (bool.TrueString == val.ToString())
                return 1;

            if (bool.FalseString == val.ToString())
                return 0;

            int res;
            int.TryParse(val.ToString(), out res);
            return res;
        }

        /// <summary>
        /// If計算式テキストのバリデーター
        /// </summary>
        public void VerifyIf()
        {
            // Only function tokens get a real check, through Functions.VerifyIf. Tags, numbers,
            // not and known operators pass, and any other token throws.
            List<string> arr = TraversePostorder();

            if (arr.Count == 0)
                return;

            foreach (string str in arr)
            {

                if (str[0] == '[')
                {
                    //Literal参照
                }
                else if (Functions.Functions.Instance.IsMatch(str))
                {
                    //Function
                    Functions.Functions.Instance.VerifyIf(str);
                }
                else
                {
                    //演算子
                    decimal dec;
                    if (decimal.TryParse(str, out dec))
                    {
                        //数値
                    }
                    else if (str.ToLower() == "not" || str[0] == '!')
                    {
                        //not
                        continue;
                    }
                    else if (IsOpName(str))
                    {
                        //記号
                    }
                    else
                    {
                        throw new Exception(string.Format("演算子の記号が不正です[{0}]", str));
                    }
                }
            }
        }
    }
}
