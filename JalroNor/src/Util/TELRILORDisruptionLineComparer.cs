/*
 * Orders disruption line view models by MotTypeOrCode ascending, then by line with the
 * natural-order line comparer, then by the line's Net string compared ordinally. For example,
 * codes 3 and 5 give -1, so the code-3 line comes first; two lines with equal code and equal line
 * order fall back to Net.
 */
using System;
using System.Collections.Generic;
using EvletroCommonComparers = Com.Evletro.Common.Comparers;
using Com.Evletro.Companion.ViewModels.Disruption;

namespace JalroNor.Util {
    public class TELRILORDisruptionLineComparer : IComparer<DisruptionLineViewModel> {
        public int Compare(DisruptionLineViewModel lhs, DisruptionLineViewModel rhs) {
            if(lhs.MotTypeOrCode > rhs.MotTypeOrCode) {
                return 1;
            } else if(rhs.MotTypeOrCode > lhs.MotTypeOrCode) {
                return -1;
            }

            // A new comparer is made on each call, and only when both codes are equal.
            EvletroCommonComparers.NaturalOrderComparerForLines comparer = new EvletroCommonComparers.NaturalOrderComparerForLines();
            int result = comparer.Compare(lhs.Line, rhs.Line);
            if(result == 0) {
                // Ordinal comparison is case-sensitive and culture-independent, so the tie-break
                // does not depend on the device language.
                result = String.Compare(lhs.Line.Net, rhs.Line.Net, StringComparison.Ordinal);
            }
            return result;
        }

        private int getIndex(DisruptionLineViewModel dlvm) {
            int type = dlvm.MotTypeOrCode;
            if(type < 0) {
                return 0;
            } else if(type == 1) {
                return 1;
            } else if(type == 0 || type == 13 || type == 14 || type == 15 || type == 16) {
                return 2;
            } else if(type == 2) {
                return 3;
            } else if(type == 4) {
                return 4;
            } else if(type == 5 || type == 6) {
                return 5;
            } else {
                return 6;
            }
        }
    }
}
