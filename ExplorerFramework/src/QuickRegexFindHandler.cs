/*
 * The explorer's quick find: matches the text typed in the find field against one property of each
 * node (MatchedProperty, e.g. the binding's name column), by the chosen FindStyle, with or without
 * case.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace ExplorerFramework
{
    public enum FindStyle
    {
        /// <summary>The whole value equals the text.</summary>
        Simple,
        /// <summary>The text is a regular expression found in the value.</summary>
        Regex,
        /// <summary>The whole value matches the text, where * is any run and ? any one character.</summary>
        Wildcard,
        /// <summary>The value contains the text.</summary>
        Contains,
        /// <summary>The value starts with the text.</summary>
        StartsWith,
    }

    public class QuickRegexFindHandler
    {
        public FindStyle FindStyleOption
        {
            get { return mFindStyle; }
            set { mFindStyle = value; }
        }

        public bool IsCaseSensitive
        {
            get { return mCaseSensitive; }
            set { mCaseSensitive = value; }
        }

        public PropertyDescriptor MatchedProperty
        {
            get { return mMatchedProperty; }
            set { mMatchedProperty = value; }
        }

        /// <summary>
        /// A predicate telling whether a node's MatchedProperty matches the text. An empty text or
        /// no MatchedProperty matches nothing; a regular expression that does not parse matches
        /// nothing.
        /// </summary>
        public Predicate<TraversalNode> CreatePredicate(string text)
        {
            PropertyDescriptor property = mMatchedProperty;
            if (property == null || string.IsNullOrEmpty(text))
            {
                return node => false;
            }

            RegexOptions options = RegexOptions.CultureInvariant | (mCaseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase);
            string pattern;
            switch (mFindStyle)
            {
                case FindStyle.Regex:
                    pattern = text;
                    break;
                case FindStyle.Wildcard:
                    pattern = "^" + System.Text.RegularExpressions.Regex.Escape(text).Replace(@"\*", ".*").Replace(@"\?", ".") + "$";
                    break;
                case FindStyle.Contains:
                    pattern = System.Text.RegularExpressions.Regex.Escape(text);
                    break;
                case FindStyle.StartsWith:
                    pattern = "^" + System.Text.RegularExpressions.Regex.Escape(text);
                    break;
                default:
                    pattern = "^" + System.Text.RegularExpressions.Regex.Escape(text) + "$";
                    break;
            }

            Regex regex;
            try
            {
                regex = new Regex(pattern, options | RegexOptions.Singleline);
            }
            catch (ArgumentException)
            {
                return node => false;
            }

            return node =>
            {
                object value = node == null ? null : property.GetValue(node);
                return value != null && regex.IsMatch(Convert.ToString(value));
            };
        }

        /// <summary>
        /// The facade's rows that match the text, in row order.
        /// </summary>
        public List<TraversalNode> Find(DataFacade dataFacade, string text)
        {
            return dataFacade.FindAll(CreatePredicate(text));
        }

        private FindStyle mFindStyle = FindStyle.Simple;
        private bool mCaseSensitive;
        private PropertyDescriptor mMatchedProperty;
    }
}
