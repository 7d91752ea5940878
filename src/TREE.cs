/*
 * Turns Newick text into clusters of one-character taxon codes and back. TryFilterNewickTree
 * strips a trailing ';', inner node labels, branch lengths and extra outer parentheses until
 * isValidNewickTree accepts the text. tryNewParse then walks that text with a stack, registering
 * names in the shared ItemsDictionary, collecting each clade's codes and depth, sorting each
 * cluster and encoding every cluster as a long in tree. ConvertBitVectorToNewick and
 * getNewickFormat go the other way: they nest the clusters with ProcessNewick and Replace, then
 * swap codes back for names. Every code, array size and encoding depends on ItemsDictionary.MAX,
 * so all trees read from the same dictionary.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace DASACT
{
    public class TREE
    {
        public List<string> LabeledTree
        {
            get
            {
                return labeledTree;
            }
        }
        /// <summary>
        /// Each entry is the set of taxon codes below one clade, as a string; after a parse the
        /// root clade, which holds every taxon, is left out.
        /// </summary>
        List<string> labeledTree = new List<string>();
        /// <summary>
        /// Encoded clusters, one per slot in labeledTree order; after a parse or conversion they
        /// are followed by -1.
        /// </summary>
        long[] tree;
        public long[] Tree
        {
            get { return tree; }
            set { tree = value; }
        }
        /// <summary>
        /// Depth of each clade in the order its ')' is read: the root records 0 and a clade
        /// directly inside it records 1. After a parse the root's entry is overwritten by -1.
        /// </summary>
        int[] canonicalHeights;
        public int[] CanonicalHeights
        {
            get { return canonicalHeights; }
        }
        /// <summary>
        /// Largest value written to canonicalHeights during a parse; it is 0 when the root has no
        /// inner clade.
        /// </summary>
        int maxCanonicalHeight;
        public int MaxCanonicalHeight
        {
            get { return maxCanonicalHeight; }
        }
        /// <summary>
        /// Sizes tree from the current MAX, with one slot per taxon plus one so a -1 can follow a
        /// full list. Only the first MAX slots are set to -1 here, and a parse replaces the array
        /// anyway.
        /// </summary>
        public TREE()
        {
            tree = new long[ItemsDictionary.MAX + 1];
            for (int i = 0; i < ItemsDictionary.MAX; i++)
                this.tree[i] = -1;
        }

        /// <summary>
        /// Reads text already cleaned by TryFilterNewickTree in one pass. Names are registered in
        /// ItemsDictionary and replaced by their codes, each ')' turns everything pushed since its
        /// '(' into one cluster string, and clade depths are recorded. The root cluster is then
        /// dropped, the codes sorted and the clusters encoded into tree. errorMsg is set to "" and
        /// the method ends by returning true.
        /// </summary>
        public bool tryNewParse(string rawTree, out string errorMsg)
        {
            errorMsg = "";
            // Holds "(" markers, single codes and finished cluster strings; a finished clade is
            // pushed back as one string so its parent's cluster absorbs all its codes.
            Stack<string> stack = new Stack<string>();
            string textAfterPop = "";
            labeledTree = new List<string>();
            bool isReadingName = false;
            string taxonName = "";
            int currentCanonicalHeight = 0, canoHeightIndex = 0;
            maxCanonicalHeight = currentCanonicalHeight;
            // Room for 30 closing parentheses; a text with more throws IndexOutOfRangeException.
            canonicalHeights = new int[30];
            foreach (char c in rawTree)
            {
                switch (c)
                {
                    case '(':
                        // A name runs from its first non-space character to the next '(', ')' or
                        // ','. Spaces after its start stay in it, so "a ,b" registers "a " and
                        // "b".
                        if (isReadingName)
                        {
                            stack.Push(ItemsDictionary.AddElement(taxonName).ToString());
                            taxonName = "";
                            isReadingName = false;
                        }
                        currentCanonicalHeight++;
                        stack.Push("(");
                        break;
                    case ')':
                        if (isReadingName)
                        {
                            stack.Push(ItemsDictionary.AddElement(taxonName).ToString());
                            taxonName = "";
                            isReadingName = false;
                        }
                        // Depth minus one of the clade this ')' closes: in "((a,b),c)" the inner
                        // clade records 1 and the root records 0.
                        canonicalHeights[canoHeightIndex] = currentCanonicalHeight-1;
                        canoHeightIndex++;
                        textAfterPop = "";
                        // Pops back to the matching "(", concatenating in pop order. With a, b, c
                        // coded A, B, C, for "((a,b),c)" the inner ')' gives "BA" and the outer
                        // one gives "C" + "BA" = "CBA". An unmatched ')' empties the stack and
                        // Peek throws.
                        while (stack.Peek() != "(")
                        {
                            textAfterPop += stack.Pop();
                        }

                        labeledTree.Add(textAfterPop);
                        stack.Pop();
                        stack.Push(textAfterPop);
                        currentCanonicalHeight--;
                        if (maxCanonicalHeight < currentCanonicalHeight)
                            maxCanonicalHeight = currentCanonicalHeight;
                        break;
                    case ',':
                        // A comma right after ')' has no pending name, because the clade string is
                        // already on the stack.
                        if (!isReadingName) break;
                        stack.Push(ItemsDictionary.AddElement(taxonName).ToString());
                        taxonName = "";
                        isReadingName = false;
                        break;
                    default:
                        if (!isReadingName)
                        {
                            if (c != ' ')
                            {
                                isReadingName = true;
                                taxonName += c;
                            }
                        }
                        else
                        {
                            taxonName += c;
                        }
                        break;

                }
            }
            // A text with no ')' leaves the list empty, and this call throws
            // ArgumentOutOfRangeException.
            labeledTree.RemoveAt(labeledTree.Count - 1);//We already have this one as the H-tree. We don't need to put in another box.
            if (canoHeightIndex!=0)//Never happens in normal input.
                canonicalHeights[canoHeightIndex - 1] = -1;//We don't want to do add more than this in the graph
            // Sorting puts each cluster in code order, e.g. "CBA" into "ABC". Encoding then uses
            // the MAX that now includes every name of this tree.
            sortTheClusters();
            convertToBitvector();
            return true;
        }
        /// <summary>
        /// Loads clusters given as encoded longs, rebuilds labeledTree through
        /// NewickHandler.translate and returns Newick text for them. givenTree must hold a -1 after
        /// its last cluster, and it must not have more clusters than tree has slots minus one,
        /// since each copy also writes the next slot.
        /// </summary>
        public string ConvertBitVectorToNewick(long[] givenTree)
        {
            labeledTree = new List<string>();
            // Clusters of an earlier parse or conversion are dropped, so no clusters given means
            // a star tree.
            tree[0] = -1;
            for (int i = 0; givenTree[i] != -1; i++)
            {
                tree[i] = givenTree[i];
                tree[i + 1] = -1;//Put this in to mark the last slot.
                labeledTree.Add(NewickHandler.translate(givenTree[i]));
            }
            // With no clusters the result is a star, with every taxon directly under the root,
            // e.g. "(x,y,z)" for names x, y, z.
            if (labeledTree.Count == 0 && tree[0] == -1)
            {
                string Tree = "(";
                for (int j = 0; j < ItemsDictionary.MAX; j++)
                    Tree += ItemsDictionary.getLabelOf(((char)(65 + j)).ToString()) + ",";
                Tree = Tree.Substring(0, Tree.Length - 1) + ")";
                return Tree;
            }
            return getNewickFormat();

        }
        /// <summary>
        /// Rebuilds nested Newick text from labeledTree. The codes in each cluster are sorted,
        /// ProcessNewick nests each cluster inside the largest one holding it, commas are inserted,
        /// taxa in no cluster are added at the top level and codes are swapped for names. The empty
        /// case repeats ConvertBitVectorToNewick's star tree.
        /// </summary>
        public string getNewickFormat()
        {
            try
            {
                if (labeledTree.Count == 0 && tree[0] == -1)
                {
                    string Tree = "(";
                    for (int j = 0; j < ItemsDictionary.MAX; j++)
                        Tree += ItemsDictionary.getLabelOf(((char)(65 + j)).ToString()) + ",";
                    Tree = Tree.Substring(0, Tree.Length - 1) + ")";
                    return Tree;
                }

                string cluster = "";
                // Every code in order, e.g. "ABCD" for four taxa; codes used by the clusters are
                // struck from it below.
                for (int i = 0; i < ItemsDictionary.MAX; i++)
                {
                    cluster += ItemsDictionary.getTaxaFor(i);
                }
                string remainingTaxa = cluster;
                var clusterFilters = new List<string>();
                foreach (string filter in labeledTree)
                {
                    clusterFilters.Add(filter);
                }

                for (int i = 0; i < clusterFilters.Count; i++)//First sort them in order
                {
                    var temp = clusterFilters[i].ToArray();
                    for (int j = 0; j < temp.Length; j++)
                    {
                        for (int k = j + 1; k < temp.Length; k++)
                        {
                            if (temp[j] > temp[k])
                            {
                                char t = temp[j];
                                temp[j] = temp[k];
                                temp[k] = t;
                            }
                        }
                    }
                    clusterFilters[i] = "";
                    foreach (char c in temp)
                    {
                        clusterFilters[i] += c;
                    }


                }

                string newickResults = "";

                // With MAX 4 and clusters "AB" and "ABC", ProcessNewick returns "(AB)C ", one
                // space-ended group per top-level cluster.
                newickResults = ProcessNewick(remainingTaxa, clusterFilters);
                cluster = "";
                // The space becomes ")(" and the whole is wrapped, so "(AB)C " turns into
                // "((AB)C)()". The empty pair left by the trailing space is removed next, giving
                // "((AB)C)". Two groups, "(AB)C (DE)F ", give "((AB)C)((DE)F)".
                if (newickResults.IndexOf(' ') != -1)//Wrap then around their own cluster if it is a multi cluster newick tree
                    newickResults = "(" + newickResults.Replace(" ", ")(") + ")";
                newickResults = newickResults.Replace("()", "");
                // Codes already placed are struck out; for "((AB)C)" against "ABCD", only "D"
                // remains.
                foreach (char element in newickResults)
                    if (remainingTaxa.Contains(element))
                        remainingTaxa = remainingTaxa.Remove(remainingTaxa.IndexOf(element), 1);
                // Adds a comma after each code or ')' unless a ')' follows, so "((AB)C)" becomes
                // "((A,B),C". The last character is kept out of the loop and appended afterwards.
                for (int i = 0; i < newickResults.Length - 1; i++)
                {
                    switch (newickResults[i])
                    {
                        case '(':
                            cluster += '(';
                            break;
                        case ')':
                            cluster += ')';
                            if (newickResults[i + 1] != ')')
                                cluster += ',';
                            break;
                        default:
                            cluster += newickResults[i];
                            if (newickResults[i + 1] != ')')
                                cluster += ',';
                            break;
                    }

                }
                cluster += newickResults[newickResults.Length - 1];
                // Leftover taxa join the outermost level: "((A,B),C)" with "D" gives
                // "(((A,B),C),D)".
                if (remainingTaxa.Length != 0)
                {

                    cluster = "(" + cluster;
                    foreach (char actualCharacter in remainingTaxa)
                        cluster += "," + actualCharacter;
                    cluster += ")";
                }
                else
                {
                    // Otherwise the groups still get one shared root pair, e.g.
                    // "((A,B),C),((D,E),F)" becomes "(((A,B),C),((D,E),F))".
                    cluster = "(" + cluster + ")";
                }

                // Walks from the end so each name inserted at i lies behind the scan, and its
                // characters are never read again as codes.
                for (int i = cluster.Length - 1; i >= 0; i--)
                {
                    if (cluster[i] != ')' && cluster[i] != ',' && cluster[i] != '(')
                    {
                        char code = cluster[i];
                        cluster = cluster.Remove(i, 1);
                        cluster = cluster.Insert(i, ItemsDictionary.getLabelOf(code.ToString()));
                    }
                }

                return cluster;
            }
            catch (Exception)
            {
                // Any exception thrown while building the text gives "Err" instead.
                return "Err";
            }
        }

        /// <summary>
        /// Subset test on code strings: true when every character of smallOne occurs in bigOne, and
        /// also when smallOne is empty. Repeats and order are ignored.
        /// </summary>
        private bool Contains(string bigOne, string smallOne)
        {
            for (int i = 0; i < smallOne.Length; i++)
            {
                if (!bigOne.Contains(smallOne[i])) return false;
            }
            return true;
        }
        /// <summary>
        /// Splits clusterFilters into maximal clusters, those inside no other, and the rest. Each
        /// remaining cluster, longest first, is wrapped in parentheses inside the maximal string
        /// holding it. Returns the rewritten maximal strings, each followed by a space, and empties
        /// clusterFilters along the way.
        /// </summary>
        private string ProcessNewick(string cluster, List<string> clusterFilters)
        {
            var allFilters = new List<string>();
            //Clean it up so we don't even bother for duplicates
            for (int i = 0; i < clusterFilters.Count; i++)
            {
                // A new cluster replaces the first kept one it contains, is dropped if a kept one
                // contains it, and is kept otherwise; "AB" then "ABC" leaves only "ABC".
                bool noAdd = true;
                for (int j = 0; j < allFilters.Count; j++)
                    if (Contains(clusterFilters[i], allFilters[j]))
                    {
                        allFilters[j] = clusterFilters[i];
                        noAdd = false;
                        break;
                    }
                    else
                        if (Contains(allFilters[j], clusterFilters[i]))
                        {
                            noAdd = false;
                            break;
                        }
                if (noAdd)
                    allFilters.Add(clusterFilters[i]);
            }


            // A replacement can leave two kept clusters where one holds the other. For example,
            // "AB", "CD", then "ABCD" replaces "AB" and keeps "CD"; this pass drops the contained
            // one, so "CD" goes.
            for (int i = 0; i < allFilters.Count; i++)
            {
                for (int j = i + 1; j < allFilters.Count; j++)
                {
                    if (Contains(allFilters[i], allFilters[j]))
                    {
                        allFilters.RemoveAt(j);
                        j--;
                    }
                    else
                    {
                        if (Contains(allFilters[j], allFilters[i]))
                        {
                            allFilters.RemoveAt(i);
                            i--;
                            break;
                        }
                    }
                }
            }

            // List.Remove drops one equal entry per maximal cluster, leaving only the clusters
            // still to nest.
            foreach (string filter in allFilters)
                clusterFilters.Remove(filter);
            //At this point all redundant fellows are removed.

            string tempfilter = "";
            for (int i = 0; i < clusterFilters.Count; i++)//Sort them by length, longest first
                for (int j = 0; j < clusterFilters.Count; j++)
                    if (clusterFilters[i].Length > clusterFilters[j].Length)
                    {
                        tempfilter = clusterFilters[i];
                        clusterFilters[i] = clusterFilters[j];
                        clusterFilters[j] = tempfilter;
                        j--;//You don't wanna skip any rows.
                    }


            // i stays 0, so the longest remaining cluster goes next. Longer first is needed: in
            // "ABCD", "ABC" gives "(ABC)D" and then "AB" gives "((AB)C)D". Taking "AB" first would
            // give "(AB)CD", after which "ABC" no longer lies in one run of codes and Replace
            // throws.
            for (int i = 0; clusterFilters.Count != 0; )
            {
                for (int j = 0; j < allFilters.Count; j++)
                {
                    if (Contains(allFilters[j], clusterFilters[i]))
                    {

                        // The cluster leaves the list only after a maximal string holding it has
                        // been rewritten.
                        allFilters[j] = Replace(allFilters[j], clusterFilters[i]);
                        clusterFilters.RemoveAt(i);
                        break;
                    }
                }
            }
            string Result = ""; //I don't want to deal with string builder.
            foreach (string filter in allFilters)
                Result += filter + " ";
            return Result;
        }
        /// <summary>
        /// Wraps segment in parentheses inside source. It finds the run of codes, bounded by a
        /// space, '(', ')' or '-', that holds segment's first code, and replaces that run with "("
        /// + segment + ")" followed by the run's other codes. Replace("(ABC)D", "AB") returns
        /// "((AB)C)D". Every code of segment must be in that run, or Remove gets -1 and throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static string Replace(string source, string segment)
        {
            string adjacent = "";
            int initial = source.IndexOf(segment[0]);
            // Steps back to the run's start. The loop stops at index 0 without checking that
            // character for a delimiter, which the while below covers.
            for (; initial > 0; initial--)
                if (source[initial] == ' ' || source[initial] == ')' || source[initial] == '(' || source[initial] == '-')
                {
                    initial++;
                    break;
                }
            // A first code missing from source gives -1, which is read as the start.
            if (initial == -1) initial = 0;
            while (source[initial] == ' ' || source[initial] == ')' || source[initial] == '(' || source[initial] == '-')
                initial++;
            for (int i = initial; i < source.Length; i++)
            {
                if (source[i] == ' ' || source[i] == ')' || source[i] == '(' || source[i] == '-')
                    break;
                adjacent += source[i];
            }
            string temp = adjacent;
            foreach (char ch in segment)
                temp = temp.Remove(temp.IndexOf(ch), 1);
            // string.Replace rewrites every occurrence of the run in source.
            return source.Replace(adjacent, "(" + segment + ")" + temp);
        }

        /// <summary>
        /// True when the '(' that the text starts with closes at its last character, so the text
        /// is one clade.
        /// </summary>
        public static bool IsOneClade(string tree)
        {
            int depth = 0;
            // The last character is left out of the loop, so "(a,b)" gives true, while "(a),(b)"
            // reaches depth 0 after "(a)" and gives false.
            for (int i = 0; i < tree.Length - 1; i++)
            {
                depth += tree[i] == '(' ? 1 : tree[i] == ')' ? -1 : 0;
                if (depth == 0)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Tries increasingly lenient readings until isValidNewickTree accepts one: the text as
        /// given, then without inner node labels, then without branch lengths, then without extra
        /// outer parentheses. rawTree receives the text at the stage reached, and each stage's
        /// checks can stop with a specific errorMsg. If no stage validates, the last validation
        /// message is followed by a line quoting the input.
        /// </summary>
        public static bool TryFilterNewickTree(string tree, out string rawTree, out string errorMsg)
        {
            tree = tree.Trim();
            if (tree.Length == 0)
            {
                errorMsg = "Empty Tree!";
                rawTree = "";
                return false;
            }
            // A single ';' at the end is removed; if another ';' comes earlier, nothing is
            // removed.
            if (tree.IndexOf(";") == tree.Length - 1)
            {
                tree = tree.Substring(0, tree.Length - 1);
            }

            rawTree = tree;
            if (isValidNewickTree(tree, out errorMsg))
                return true;
            rawTree = tree;

            //First we will remove parent labels
            int numberOfParentLabels = 0;
            // A label is the text after a ')' up to the next ')', ',' or ';'. Since ':' does not
            // stop it, "x:0.5" after a ')' is removed whole. Removal shifts the rest left, so the
            // scan resumes right after the label.
            for (int i = 0; i < rawTree.Length; i++)
                if (rawTree[i] == ')' && i != rawTree.Length - 1 && rawTree[i + 1] != ')' && rawTree[i + 1] != ',' && rawTree[i + 1] != ';' && rawTree[i + 1] != ':')
                {
                    // A ')' directly followed by '(' is rejected, with a 1-based position for the
                    // '('.
                    if (rawTree[i + 1] == '(')
                    {
                        errorMsg = "Invalid use of Open Parenthesis on position " + (i + 2) + ".";
                        return false;
                    }

                    int j = i + 1;
                    for (; j < rawTree.Length; j++)
                    {
                        if (rawTree[j] == ')' || rawTree[j] == ',' || rawTree[j] == ';')
                            break;
                    }


                    rawTree = rawTree.Remove(i + 1, j - (i + 1));
                    numberOfParentLabels++;

                }
            //Now, make sure the number of the closing parentheses and the parent labels match.
            if (numberOfParentLabels != 0 && numberOfParentLabels != tree.Count(ch => ch == ')'))
            {
                // Reached when some but not all ')' carry a label: "((a,b)x,c)" has two ')' but
                // one label, while "((a,b)x,c)y" passes.
                errorMsg = "The parent labels are inconsistent.";
                return false;
            }

            if (isValidNewickTree(rawTree, out errorMsg))
                return true;

            //Let's move on to distances
            float x = 0;
            // Branch lengths: each ':' plus the text up to the next ')', ',' or ';' must parse as
            // a non-negative float in invariant culture, such as "0.5" or "1e-3". It is then
            // removed, ':' included.
            for (int i = 0; i < rawTree.Length; i++)
            {
                if (rawTree[i] == ':' && i != rawTree.Length - 1 && rawTree[i + 1] != ')' && rawTree[i + 1] != ',' && rawTree[i + 1] != ';')
                {
                    if (rawTree[i + 1] == '(')
                    {
                        errorMsg = "Invalid use of Open Parenthesis on position " + (i + 2) + ".";
                        return false;
                    }

                    int j = i + 1;
                    for (; j < rawTree.Length; j++)
                    {
                        if (rawTree[j] == ')' || rawTree[j] == ',' || rawTree[j] == ';')
                            break;
                    }
                    if (float.TryParse(rawTree.Substring(i + 1, j - (i + 1)), NumberStyles.Float, CultureInfo.InvariantCulture, out x))
                    {
                        if (x < 0)
                        {
                            errorMsg = "Expected a non-negative float distance on position " + (i + 2) + ", -> " + rawTree.Substring(i + 1, j - (i + 1)) + " is negative.";
                            return false;
                        }
                        rawTree = rawTree.Remove(i, j - i);
                    }
                    else
                    {
                        errorMsg = "Expected a valid float distance on position " + (i + 2) + ", -> " + rawTree.Substring(i + 1, j - (i + 1)) + " is not a valid float.";
                        return false;
                    }

                }
            }

            //Now make sure the distances and the brackets match up.
            int CommaAndBracketCount = tree.Count(ch => ch == '(') + tree.Count(ch => ch == ',');
            // CommaAndBracketCount counts the nodes below the root, one per '(' and ',', plus one
            // when the text after the last ':' parses as a root length. It must equal the number
            // of ':' in the input: "(a:1,b:2):0.5" gives 1 + 1 + 1 = 3 against three ':'.
            int temp = tree.LastIndexOf(';');
            if (temp == -1 || temp != tree.Length - 1)
                temp = tree.Length;
            if (float.TryParse(tree.Substring(tree.LastIndexOf(':') + 1, temp - (tree.LastIndexOf(':') + 1)), NumberStyles.Float, CultureInfo.InvariantCulture, out x))
                CommaAndBracketCount++;
            if (tree.Count(ch => ch == ':') != 0 && CommaAndBracketCount != tree.Count(ch => ch == ':'))
            {
                errorMsg = "The distance format is inconsistent.";
                return false;
            }
            if (isValidNewickTree(rawTree, out errorMsg))
                return true;
            //At last we will remove the additional parentheses
            // An outer pair is additional only when it holds one clade, not two sibling clades.
            while (rawTree.IndexOf("((") == 0 && rawTree.LastIndexOf("))") == rawTree.Length - 2 && IsOneClade(rawTree.Substring(1, rawTree.Length - 2)))
            {
                // "((a,b))" becomes "(a,b)", while "((a),(b))" is kept because its inner text is
                // two clades.
                rawTree = rawTree.Substring(1, rawTree.Length - 2);
            }

            if (isValidNewickTree(rawTree, out errorMsg))
                return true;
            // isValidNewickTree leaves the message empty when a ':' remains, and then only the
            // closing line is written.
            if (errorMsg != "") errorMsg += Environment.NewLine;
         
                errorMsg += "The following line is not recognised as any of the supported newick formats:" + Environment.NewLine + tree;

            return false;
        }


        /// <summary>
        /// Runs the same name-and-stack walk as tryNewParse but keeps nothing. Its lasting effect
        /// is that every name is registered in ItemsDictionary in order of first appearance, which
        /// fixes the codes and MAX. An unmatched ')' throws from Peek.
        /// </summary>
        public static void FetchItemsForDictionary(string rawTree)
        {
            bool isReadingName = false;
            string taxonName = "";
            string textAfterPop = "";
            Stack<string> stack = new Stack<string>();
            foreach (char c in rawTree)
            {
                switch (c)
                {
                    case '(':
                        if (isReadingName)
                        {
                            stack.Push(ItemsDictionary.AddElement(taxonName).ToString());
                            taxonName = "";
                            isReadingName = false;
                        }
                        stack.Push("(");
                        break;
                    case ')':
                        if (isReadingName)
                        {
                            stack.Push(ItemsDictionary.AddElement(taxonName).ToString());
                            taxonName = "";
                            isReadingName = false;
                        }
                        textAfterPop = "";
                        while (stack.Peek() != "(")
                        {
                            textAfterPop += stack.Pop();
                        }

                        stack.Pop();
                        stack.Push(textAfterPop);
                        break;
                    case ',':
                        if (!isReadingName) break;
                        stack.Push(ItemsDictionary.AddElement(taxonName).ToString());
                        taxonName = "";
                        isReadingName = false;
                        break;
                    default:
                        if (!isReadingName)
                        {
                            if (c != ' ')
                            {
                                isReadingName = true;
                                taxonName += c;
                            }
                        }
                        else
                        {
                            taxonName += c;
                        }
                        break;

                }
            }
        }
        /// <summary>
        /// Accepts only bare Newick: no ':', no empty clade, matched parentheses, every '(' at the
        /// start or after '(' or ',', every inner ')' followed by ',' or ')', a final ')', and no
        /// name twice. A ':' returns false with an empty message, so the caller moves on to its
        /// next stage.
        /// </summary>
        private static bool isValidNewickTree(string tree, out string errorMsg)
        {

            errorMsg = "";
            //If tree has a distance label, it will not be a valid tree.
            if (tree.IndexOf(":") != -1)
            {
                return false;
            }
            if (tree.IndexOf("(,") != -1)
            {
                errorMsg += "Empty cluster was found at position " + (tree.IndexOf("(,") + 2) + ".";
                return false;
            }
            if (tree.IndexOf(",)") != -1)
            {
                errorMsg += "Empty cluster was found at position " + (tree.IndexOf(",)") + 2) + ".";
                return false;
            }
            // Running depth: below zero means a ')' without its '(', and non-zero at the end means
            // an unclosed '('.
            int openOrClose = 0;
            bool foundOpenParenthesis = false;
            for (int i = 0; i < tree.Length; i++)
                if (tree[i] == '(')
                {
                    foundOpenParenthesis = true;
                    break;
                }
            if (!foundOpenParenthesis)
            {
                errorMsg += "It is missing openning parentheses.";
                return false;
            }
            for (int i = 0; i < tree.Length; i++)
            {
                if (tree[i] == '(')
                {
                    openOrClose++;
                    if (i < tree.Length - 1 && tree[i + 1] == ')')
                    {
                        errorMsg += "An empty pair of parentheses on position: " + (i + 1);
                        return false;
                    }
                    // A '(' right after a name or ')', as in "a(", is rejected.
                    if (i != 0)
                        if (tree[i - 1] != ',' && tree[i - 1] != '(')
                        {
                            errorMsg += "An open parenthesis or comma is missing on position: " + i;
                            return false;
                        }
                }
                else
                    if (tree[i] == ')')
                    openOrClose--;
                if (openOrClose < 0)
                {
                    errorMsg += "Unmatched closing parentheses on position: " + (i + 1);
                    return false;
                }
            }
            if (openOrClose != 0)
            {
                errorMsg += "There are " + openOrClose + " unmatched opening parentheses.";
                return false;
            }
            // Starts at 1 and stops before the last character, because each check looks one
            // character ahead.
            for (int i = 1; i < tree.Length - 1; i++)
            {
                if (tree[i] == ',')
                {
                    if (tree[i + 1] == ',')
                    {
                        errorMsg += "There is a duplicated comma on position: " + (i + 2);
                        return false;
                    }
                }
                else
                {
                    if (tree[i] == ')' && tree[i + 1] != ',' && tree[i + 1] != ')')
                    {
                        errorMsg += "Invalid character on position: " + (i + 2) + ".   Either a comma or a closing parentheses should be used on this position";
                        return false;
                    }
                }
            }

            // Each name below is read up to the ')' or ',' after it, so the tree must end with the
            // ')' that closes it.
            if (tree[tree.Length - 1] != ')')
            {
                errorMsg += "A closing parenthesis is missing on position: " + (tree.Length + 1);
                return false;
            }
            // Each name starts after a '(' or ',' that is not followed by '('. A later match
            // counts as a duplicate only when it is preceded by '(' or ',' and followed by ')' or
            // ','. In "(b,ab)" the "b" inside "ab" follows 'a', so it passes, while "(b,c,b)"
            // fails.
            for (int i = 0; i < tree.Length - 1; i++)
                if ((tree[i] == '(' && tree[i + 1] != '(') || (tree[i] == ',' && tree[i + 1] != '('))
                {
                    int end = i + 1;
                    for (; tree[end] != ')' && tree[end] != ','; end++) ;
                    string element = tree.Substring(i + 1, end - (i + 1));
                    if (tree.IndexOf(element, end) != -1)
                    {
                        int x = end;
                        do
                        {
                            if (tree[tree.IndexOf(element, x) - 1] == '(' || tree[tree.IndexOf(element, x) - 1] == ',')
                                if (tree[tree.IndexOf(element, x) + element.Length] == ')' || tree[tree.IndexOf(element, x) + element.Length] == ',')
                                {
                                    errorMsg += "Duplicated element was found on position " + (tree.IndexOf(element, x) + 1) + ".";
                                    return false;
                                }
                            // Continues past each match so every later occurrence is checked.
                            x = tree.IndexOf(element, x) + element.Length;
                        }
                        while (tree.IndexOf(element, x) != -1);
                    }

                }
            return true;
        }


        /// <summary>
        /// Orders the characters of each cluster string ascending. After a swap, i-- with break
        /// restarts the comparisons for the same position, so that position ends holding the
        /// smallest remaining character.
        /// </summary>
        public void sortTheClusters()
        {
            if (labeledTree.Count == 0) return;
            char tmp;
            for (int x = 0; x < labeledTree.Count; x++)
                for (int i = 0; i < labeledTree[x].Length; i++)
                    for (int j = i + 1; j < labeledTree[x].Length; j++)
                        if (labeledTree[x][i] > labeledTree[x][j])
                        {
                            tmp = labeledTree[x][i];

                            labeledTree[x] = labeledTree[x].Substring(0, i) + labeledTree[x][j] + labeledTree[x].Substring(i + 1);
                            labeledTree[x] = labeledTree[x].Substring(0, j) + tmp + labeledTree[x].Substring(j + 1);
                            i--;
                            break;
                        }

        }

        /// <summary>
        /// Rebuilds tree from labeledTree with the current MAX. Every slot starts at -1, so the
        /// slot after the last cluster ends the list.
        /// </summary>
        private void convertToBitvector()
        {
            tree = new long[ItemsDictionary.MAX + 1];
            for (int i = 0; i <= ItemsDictionary.MAX; i++)
                tree[i] = -1;
            int currentPosition = 0;
            foreach (string filter in labeledTree)
            {
                // Each code adds pow(10, MAX - position - 1): with MAX 4, 'A' uses exponent 3 and
                // 'D' uses 0, so "AB" sums the terms for exponents 3 and 2.
                tree[currentPosition] = 0;
                foreach (char singlet in filter)
                    tree[currentPosition] += FunctionalPropertyGenerators.pow(10, (ItemsDictionary.MAX - ItemsDictionary.getPositionOf(singlet.ToString()) - 1));
                // A cluster with no codes is stored as -1.
                if (tree[currentPosition] == 0) tree[currentPosition] = -1;
                currentPosition++;

            }
        }

    }
}
