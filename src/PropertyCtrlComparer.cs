/*
 * Orders property controls by ID first. When two different controls share an ID, the tie is broken
 * by the kind they have in common: range controls by the From of their BytesGroup, enum controls
 * whose descriptions start with a bracketed digit by that digit, and all others by description.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;


namespace WiFiModuleProtocolTester
{
    public class PropertyCtrlComparer : IComparer<IPropertyControl>
    {
        public int Compare(IPropertyControl x , IPropertyControl y )
        {
            var value = x.ID.CompareTo(y.ID);//先按ID排列
            // x != y compares references, so a control always compares equal to itself.
            if (value == 0 && x != y)
            {
                if (x is PropertyRangeCtrl && y is PropertyRangeCtrl)
                {
                    value = ((PropertyRangeCtrl)x).BytesGroup.From.CompareTo(((PropertyRangeCtrl)y).BytesGroup.From);
                }
                else if (x is PropertyEnumCtrl && y is PropertyEnumCtrl && Regex.IsMatch(((PropertyEnumCtrl)x).Description, @"^\[\d\].*$") && Regex.IsMatch(((PropertyEnumCtrl)y).Description, @"^\[\d\].*$"))
                {
                    // The first match in "[2]Low" is "2", so "[2]Low" sorts before "[5]High"; the
                    // pattern above allows only a single digit in the brackets.
                    value = int.Parse(Regex.Match(((PropertyEnumCtrl)x).Description, @"(=?[)\d(=?])").Value).CompareTo(int.Parse(Regex.Match(((PropertyEnumCtrl)y).Description, @"(=?[)\d(=?])").Value));
                }
                else
                {
                    value = x.Description.CompareTo(y.Description);
                }
            }

            return value;
        }
    }

}
