/*
 * Helpers for bill-of-materials quantities: trading units and their unit labels, required amounts
 * for assembly types, and for non-cuttable and cuttable articles, ordered lengths,
 * millimetre-to-metre conversion and stock use. Cuttable articles are measured by length and
 * non-cuttable ones by element count. The cuttable path first reduces an article's ordered
 * elements to the longest ordered length per unique id, then compares those lengths with the
 * article's BOM elements.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bridania.Revit.Dto;

namespace Bridania.Revit.Utility
{
    public static class Calculation
    {
        public static decimal GetTradingUnit(
            bool isCuttable,
            decimal length,
            decimal minimumOrderQuantity,
            decimal quantityOfUseUnits)
        {
            var tradingUnit = minimumOrderQuantity;
            // The test reduces to "cuttable, or length is zero". For example, minimum order 2 and
            // use units 5 give 10, but a non-cuttable item with length 3000 stays at 2.
            if ((!isCuttable && length == 0) || isCuttable)
            {
                tradingUnit *= quantityOfUseUnits;
            }

            return tradingUnit;
        }

        public static string CalculateUnitWithUom(
            bool isCuttable,
            decimal orderAmount,
            decimal totalLength,
            decimal minOrderQty,
            decimal qtyOfUseUnits)
        {
            var tradingUnit = GetTradingUnit(isCuttable, totalLength, minOrderQty, qtyOfUseUnits);
            // A zero or negative trading unit returns an empty string and avoids dividing by zero.
            if (tradingUnit > 0)
            {
                // Rounds up to whole units: an order amount of 23 with a trading unit of 10 gives
                // "3 units".
                var amount = (int)Math.Ceiling(orderAmount / tradingUnit);
                return $"{amount} {GetUomForTradingUnit(amount)}";
            }
            return string.Empty;
        }
        
        public static decimal CalculateAssemblyTypeRequiredAmount(
            BomAssemblyTypeDto bomAssemblyType)
        {
            return bomAssemblyType.InstanceCount - bomAssemblyType.OrderedInstanceCount;
        }

        public static decimal CalculateNonCuttableRequiredAmount(
            BomArticleDto article,
            HashSet<string> hashElementUniqueIds)
        {
            return hashElementUniqueIds.Count(x =>
            {
                // An id counts as still required unless an ordered element has the same id, so a
                // null OrderedElements list counts every id.
                return article.OrderedElements?.Any(y => y.UniqueId == x) != true;
            });
        }

        public static decimal CalculateCuttableRequiredAmount(
            BomArticleDto article,
            HashSet<string> hashElementUniqueIds)
        {
            var orderedElements =
                GetOrderedElements(article, hashElementUniqueIds);

            // A BOM element is dropped only when an ordered length for its id is strictly longer.
            // Equal lengths are kept and then net to zero below.
            var unorderedElements =
                article.BomElements.Where(x =>
                    !orderedElements.Exists(y => y.UniqueId == x.UniqueId && y.Length > x.Length)).ToList();

            // Subtracts what was already ordered for the kept elements. An element of 3000 with
            // 2000 ordered contributes 1000.
            var totalOrderedLength = orderedElements
                .Where(x => unorderedElements.Exists(y => y.UniqueId == x.UniqueId))
                .Sum(y => y.Length) ?? 0;

            return (unorderedElements.Sum(x => x.Length) ?? 0) - totalOrderedLength;
        }

        private static List<BomElementDto> GetOrderedElements(
            BomArticleDto article,
            HashSet<string> hashElementUniqueIds)
        {
            // Lengths ordered more than once under one id collapse to their maximum. A null
            // OrderedElements list yields an empty list.
            return article.OrderedElements?
                .Where(x => hashElementUniqueIds.Contains(x.UniqueId))
                .GroupBy(x => x.UniqueId)
                .Select(x => new BomElementDto
                {
                    UniqueId = x.Key,
                    Length = x.Max(y => y.Length)
                }).ToList() ?? new List<BomElementDto>();
        }

        public static int CalculateOrderedLength(BomArticleDto article, HashSet<string> hashElementUniqueIds)
        {
            return GetOrderedElements(article, hashElementUniqueIds).Sum(x => x.Length) ?? 0;
        }

        public static decimal GetLengthInMeter(decimal lengthInMM)
        {
            // Zero or negative input gives 0, so 2500 mm gives 2.5 and -10 gives 0.
            return lengthInMM > 0 ? lengthInMM / 1000 : 0;
        }

        public static decimal CalculateUseFromStockAmount(decimal stockAmount, decimal requiredAmount)
        {
            // Takes the smaller value: stock 5 and required 3 give 3, while stock 2 and required 3
            // give 2.
            return stockAmount - requiredAmount > 0 ? requiredAmount : stockAmount;
        }
        
        public static string GetUomForPcOrPcs(decimal amount)
        {
            // Only amounts above 1 are plural, so 0 and 1 both give "pc".
            return amount > 1 ? "pcs" : "pc";
        }

        public static string GetUomForTradingUnit(int tradingUnit)
        {
            return tradingUnit <= 1 ? "unit" : "units";
        }
    }
}
