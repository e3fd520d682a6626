/*
 * Splits an article's semicolon-separated element id strings into arrays. Empty segments are kept,
 * and a null redundant-id string gives an empty array.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Bridania.Revit.Dto;

namespace Bridania.Revit.Utility
{
    public static class Extensions
    {
        public static string[] GetElementUniqueIds(this BomArticleDto bomArticle)
        {
            return bomArticle.ElementUniqueIds.Split(';');
        }

        [ExcludeFromCodeCoverage]
        public static string[] GetRedundantElementUniqueIds(this BomArticleDto bomArticle)
        {
            return bomArticle.RedundantElementUniqueIds?.Split(';') ?? new string[0];
        }
    }
}
