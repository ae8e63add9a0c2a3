/*
 * Checks that lists meant to be used together have matching lengths and throws BadDataException
 * with a message naming the lists involved. Each check comes in a plain form and an
 * expression-aware form. The expression-aware form first uses each list's expression list in its
 * place whenever that expression list is non-empty. It then, unless told otherwise, rejects pairs
 * whose substituted lists have different runtime types, and applies the same count rules as the
 * plain form. The helpers getList, combineNames and isMixed hold no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace OpenTDv63.Internal.Utility
{
    static class DataChecker
    {
        /// <summary>
        /// Passes only when X and Y have equal counts, including both empty; for example, 3 and 4
        /// items throws.
        /// </summary>
        public static void CheckDoubletArrays<TX, TY>(List<TX> X, List<TY> Y, string XName, string YName)
        {
            if (X.Count != Y.Count)
            {
                throw new BadDataException(
                    string.Format("{0} has {1} item(s) and {2} has {3}" +
                    ". They must be the same.", XName, X.Count, YName, Y.Count));
            }
        }

        public static void CheckDoubletArrays<TX, TY>(
            List<TX> X, List<TY> Y, string XName, string YName,
            ExpressionArrayClassData XExp, ExpressionArrayClassData YExp, string XExpName, string YExpName,
            bool allowMixed = false)
        {
            // getList can return either the values list or the expression list, so dynamic is used
            // and Count is resolved at run time on whichever list was chosen.
            dynamic Xx = getList(X, XExp);
            dynamic Yy = getList(Y, YExp);
            
            var XXName = combineNames(XName, XExpName);
            var YYName = combineNames(YName, YExpName);

            // isMixed compares the runtime types of the two substituted lists, so a values list
            // paired with an expression list fails here unless allowMixed is true.
            if (!allowMixed && isMixed(Xx, Yy))
                throw new BadDataException(string.Format("{0} and {1} must either both reduce to double lists or expression lists.", XXName, YYName));

            // Counts are compared after substitution, so a non-empty expression list's count
            // replaces the count of its values list.
            if (Xx.Count != Yy.Count)
            {
                throw new BadDataException(
                    string.Format("{0} has {1} item(s) and {2} has {3}" +
                    ". They must be the same.", XXName, Xx.Count, YYName, Yy.Count));
            }
        }

        public static void CheckBivarArrays(List<double> X, List<double> Y, List<double> Z,
            string XName, string YName, string ZName)
        {
            // Z must hold one value per (X, Y) pair; with 3 items in X and 4 in Y, Z needs exactly
            // 12.
            if (Z.Count != X.Count * Y.Count)
            {
                throw new BadDataException(
                    string.Format("Number of items in {0} ({1}) is not equal to number of items in {2} ({3})" +
                    " times number of items in {4} ({5}).", ZName, Z.Count, XName, X.Count, YName, Y.Count));
            }

            // The XOR throws only when exactly one of X and Y is empty. X with 0 items, Y with 5
            // and Z with 0 passes the product check (0 == 0 * 5) but fails here, while all three
            // empty passes both checks.
            if (X.Count == 0 ^ Y.Count == 0)
            {
                throw new BadDataException(
                    string.Format("One independent variable in a bivariate array has zero items." +
                    " {0}: {1} item(s), {2}: {3} item(s).", XName, X.Count, YName, Y.Count));
            }
        }

        public static void CheckBivarArrays(List<double> X, List<double> Y, List<double> Z,
            string XName, string YName, string ZName,
            ExpressionArrayClassData XExp, ExpressionArrayClassData YExp,
            ExpressionArrayClassData ZExp, string XExpName, string YExpName, string ZExpName,
            bool allowMixedXY = false, bool allowMixedYZ = false, bool allowMixedZX = false)
        {
            // By default every pair among X, Y and Z must be of the same kind, because each
            // allowMixed flag defaults to false.
            dynamic Xx = getList(X, XExp);
            dynamic Yy = getList(Y, YExp);
            dynamic Zz = getList(Z, ZExp);
            
            var XXName = combineNames(XName, XExpName);
            var YYName = combineNames(YName, YExpName);
            var ZZName = combineNames(ZName, ZExpName);

            if (!allowMixedXY && isMixed(Xx, Yy))
                throw new BadDataException(string.Format("{0} and {1} must either both reduce to double lists or expression lists.", XXName, YYName));

            if (!allowMixedYZ && isMixed(Yy, Zz))
                throw new BadDataException(string.Format("{0} and {1} must either both reduce to double lists or expression lists.", YYName, ZZName));

            if (!allowMixedZX && isMixed(Zz, Xx))
                throw new BadDataException(string.Format("{0} and {1} must either both reduce to double lists or expression lists.", ZZName, XXName));


            // The product rule is applied to the substituted lists, so an expression list's count
            // can replace a values list's count on any of the three axes.
            if (Zz.Count != Xx.Count * Yy.Count)
            {
                throw new BadDataException(
                    string.Format("Number of items in {0} ({1}) is not equal to number of items in {2} ({3})" +
                    " times number of items in {4} ({5}).", ZZName, Zz.Count, XXName, Xx.Count, YYName, Yy.Count));
            }

            if (Xx.Count == 0 ^ Yy.Count == 0)
            {
                throw new BadDataException(
                    string.Format("One independent variable in a bivariate array has zero items." +
                    " {0}: {1} item(s), {2}: {3} item(s).", XXName, Xx.Count, YYName, Yy.Count));
            }
        }


        /// <summary>
        /// In this jagged form, Y and Z hold one inner list per item of X, and the inner lists at
        /// the same index must be equally long. For example, X with 2 items, Y = [[1,2],[3]] and Z
        /// = [[5,6],[7]] passes.
        /// </summary>
        public static void CheckBivarArrays(List<double> X, List<List<double>> Y, List<List<double>> Z,
            string XName, string YName, string ZName)
        {
            if (X.Count != Y.Count)
            {
                throw new BadDataException(
                    string.Format("Number of lists in {0} ({1}) is not equal to number of items in {2} ({3}).", YName, Y.Count, XName, X.Count));
            }
            if (X.Count != Z.Count)
            {
                throw new BadDataException(
                    string.Format("Number of lists in {0} ({1}) is not equal to number of items in {2} ({3}).", ZName, Z.Count, XName, X.Count));
            }

            // Indexing Z[i] cannot run past the end of Z because the two checks above already made
            // Y.Count equal to Z.Count.
            for (int i = 0; i < Y.Count; i++)
            {
                if (Y[i].Count != Z[i].Count)
                {
                    throw new BadDataException(
                        string.Format("List {0} in {1} has {2} item(s), while list {0} in {3} has {4} item(s)." +
                        " They must have the same number of items.",
                        i, ZName, Z[i].Count, YName, Y[i].Count));
                }
            }
        }

        public static void CheckBivarArrays(List<double> X, List<List<double>> Y, List<List<double>> Z,
            string XName, string YName, string ZName,
            ExpressionArrayClassData XExp,
            ExpressionArrayClass2Data YExp,
            ExpressionArrayClass2Data ZExp,
            string XExpName, string YExpName, string ZExpName,
            bool allowMixedXY = true, bool allowMixedYZ = false, bool allowMixedZX = true)
        {
            // The defaults differ from the flat overload: only the Y and Z pair must be of the
            // same kind, while X may differ from either of them.
            dynamic Xx = getList(X, XExp);
            dynamic Yy = getList(Y, YExp);
            dynamic Zz = getList(Z, ZExp);

            var XXName = combineNames(XName, XExpName);
            var YYName = combineNames(YName, YExpName);
            var ZZName = combineNames(ZName, ZExpName);

            if (!allowMixedXY && isMixed(Xx, Yy))
                throw new BadDataException(string.Format("{0} and {1} must either both reduce to double lists or expression lists.", XXName, YYName));

            if (!allowMixedYZ && isMixed(Yy, Zz))
                throw new BadDataException(string.Format("{0} and {1} must either both reduce to double lists or expression lists.", YYName, ZZName));
            
            if (!allowMixedZX && isMixed(Zz, Xx))
                throw new BadDataException(string.Format("{0} and {1} must either both reduce to double lists or expression lists.", ZZName, XXName));


            if (Xx.Count != Yy.Count)
            {
                throw new BadDataException(
                    string.Format("Number of lists in {0} ({1}) is not equal to number of items in {2} ({3}).", YYName, Yy.Count, XXName, Xx.Count));
            }

            if (Xx.Count != Zz.Count)
            {
                throw new BadDataException(
                    string.Format("Number of lists in {0} ({1}) is not equal to number of items in {2} ({3}).", ZZName, Zz.Count, XXName, Xx.Count));
            }

            // The outer counts were matched above, so each Yy[i] has a partner Zz[i], and each
            // inner Count is read dynamically from whichever list was substituted.
            for (int i = 0; i < Yy.Count; i++)
            {
                if (Yy[i].Count != Zz[i].Count)
                {
                    throw new BadDataException(
                        string.Format("List {0} in {1} has {2} item(s), while list {0} in {3} has {4} item(s)." +
                        " They must have the same number of items.",
                        i, ZZName, Zz[i].Count, YYName, Yy[i].Count));
                }
            }
        }

        /// <summary>
        /// The expression list is used if it has at least one entry. The cast to object gives both
        /// branches of the conditional a common type.
        /// </summary>
        static object getList<T>(List<T> array, ExpressionArrayClassData arrayExp)
        {
            return arrayExp.expression.Count != 0 ? arrayExp.expression : (object)array;
        }

        /// <summary>
        /// This is the nested-list counterpart of the method above and follows the same rule: a
        /// non-empty expression list is used in place of the list of lists.
        /// </summary>
        static object getList<T>(List<List<T>> array, ExpressionArrayClass2Data arrayExp)
        {
            return arrayExp.expression.Count != 0 ? arrayExp.expression : (object)array;
        }

        static string combineNames(string arrayName, string arrayExpName)
        {
            // Builds message labels such as "X/XExp", so errors name both the values list and its
            // expression list.
            return string.Format("{0}/{1}", arrayName, arrayExpName);
        }

        static bool isMixed(dynamic list1, dynamic list2)
        {
            // Returns true whenever the two objects' runtime types differ, for example a
            // List<double> against an expression list.
            return list1.GetType() != list2.GetType();
        }
    }
}
