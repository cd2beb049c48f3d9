/*
 * Stores named tokens in a fixed set of buckets, one NamedTokenList for each character of the
 * alphabet string, and picks a token's bucket by the first character of its key. Every operation
 * first maps the key to a bucket with HashFunction and then hands off to that bucket's list. As a
 * result, duplicate checks, lookups and prefix searches only see tokens whose keys share the same
 * first character. Count is kept here rather than summed from the buckets, and it changes only
 * when a bucket reports a successful Add or Remove.
 */
using MathEngine.Tools;
using MathEngine.Tokens;
using System;

namespace MathEngine.TokenDataStructures
{
    public class NamedTokenDictionary
    {
        /// <summary>
        /// The trailing "." takes the last bucket, which HashFunction also uses for keys whose
        /// first character is not in the alphabet.
        /// </summary>
        public const string EnglishAlphabet = "abcdefghijklmnopqrstuvwxyz" + ".";

        protected NamedTokenList[] ChainArray;
        private string[] AlphabetArray;

        public int Count { get; private set; }

        public NamedTokenDictionary(string alphabet = EnglishAlphabet)
        {
            ChainArray = new NamedTokenList[alphabet.Length];
            AlphabetArray = new string[alphabet.Length];
            for (int i = 0; i < alphabet.Length; i++)
            {
                this.AlphabetArray[i] = alphabet.Substring(i, 1);
                this.ChainArray[i] = new NamedTokenList();
            }
        }

        /// <summary>
        /// Lowercases the first character and scans the alphabet in order. "Sin" maps to "s" at
        /// index 18, while "2x" matches nothing and falls to the last index, 26. An empty key makes
        /// Substring throw.
        /// </summary>
        public int HashFunction(string key)
        {
            string first = key.Substring(0, 1).ToLower();

            for (int i = 0; i < AlphabetArray.Length; i++)
            {
                if (AlphabetArray[i] == first)
                    return i;
            }

            return AlphabetArray.Length - 1;
        }

        public bool Add(NamedToken namedToken)
        {
            int i = HashFunction(namedToken.Key);
            // Uniqueness is only enforced inside one bucket, and Count rises only when the list
            // accepts the token.
            bool b = ChainArray[i].Add(namedToken);
            if (b) Count++; 
            return b;
        }


        public bool Remove(string key)
        {
            int i = HashFunction(key);
            bool b = ChainArray[i].Remove(key);
            if (b) Count--;
            return b;
        }

        public NamedToken Find(string key)
        {
            int i = HashFunction(key);
            var item = ChainArray[i].Find(key);
            if (item != null) return item;
            return null;
        }

        public bool DoesExist(string key)
        {
            return Find(key) != null;
        }

        public bool Update(string key, NamedToken newToken)
        {
            int i = HashFunction(key);
            return ChainArray[i].Update(key, newToken);
        }

        public NamedTokenList Search(string key)
        {
            int i = HashFunction(key);
            return ChainArray[i].Search(key);
        }

        /// <summary>
        /// Matches only within the bucket of the prefix's first character, so an empty prefix
        /// throws in HashFunction.
        /// </summary>
        public NamedTokenList SearchPrefix(string key)
        {
            int i = HashFunction(key);
            return ChainArray[i].PrefixSearch(key);
        }

        /// <summary>
        /// Count is reset here, so after Clear it reports zero.
        /// </summary>
        public void Clear()
        {
            foreach (NamedTokenList nl in ChainArray)
                nl.Clear();
            Count = 0;
        }

        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.AppendLine("Math Token Dictionary");
            foreach (var namedList in ChainArray)
            {
                if (namedList.Count > 0)
                    sb.AppendLine(namedList.ToString());
            }
            return sb.ToString();
        }

        public string ToStringContents()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (var namedList in ChainArray)
            {
                sb.AppendLine(namedList.ToStringContents());
            }
            return sb.ToString();
        }
    }
}
