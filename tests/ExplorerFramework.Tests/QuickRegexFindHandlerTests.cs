/*
 * Runs QuickRegexFindHandler over the Name values of a fresh TestTraversal facade. Simple matches
 * a whole name without regard to case ("Box0" finds nothing), while Contains, StartsWith, Wildcard
 * (* and ?) and Regex match as their names say. A case-sensitive "V" misses the lowercase v rows,
 * and the unparsable pattern "(" returns no rows instead of throwing.
 */
using System.Linq;
using NUnit.Framework;

namespace ExplorerFramework.Tests
{
    [TestFixture]
    public class QuickRegexFindHandlerTests
    {
        [TestCase(FindStyle.Simple, "box01", false, new[] { "Box01" })]
        [TestCase(FindStyle.Simple, "Box0", false, new string[0])]
        [TestCase(FindStyle.Contains, "e0", false, new[] { "Sphere01" })]
        [TestCase(FindStyle.StartsWith, "V", false, new[] { "v1", "v2" })]
        [TestCase(FindStyle.StartsWith, "V", true, new string[0])]
        [TestCase(FindStyle.Wildcard, "*0?", false, new[] { "Box01", "Sphere01" })]
        [TestCase(FindStyle.Regex, @"^[ev]\d$", false, new[] { "v1", "e1", "v2" })]
        [TestCase(FindStyle.Regex, "(", false, new string[0])]
        public void FindsTheMatchingRows(FindStyle style, string text, bool caseSensitive, string[] expected)
        {
            DataFacade facade = new DataFacade("Find", new TestTraversal(), new TestPropertyRegistry());
            QuickRegexFindHandler handler = new QuickRegexFindHandler
            {
                FindStyleOption = style,
                IsCaseSensitive = caseSensitive,
                MatchedProperty = new TestNameProperty(),
            };

            // Results are compared in row order, so v1, e1, v2 must appear as the traversal lists
            // them.
            CollectionAssert.AreEqual(expected, handler.Find(facade, text).Select(n => ((TestNode)n).Name));
        }
    }
}
