using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DASACT
{
    public static class NewickHandler
    {
        /// <summary>
        /// The trees that were read from the last input
        /// </summary>
        public static List<TREE> InputTrees
        {
            get
            {
                return inputTrees;
            }
        }

        /// <summary>
        /// Turning the input trees in Newick format into a List of TREE objects
        /// </summary>
        /// <param name="inputFile">The Tree text file</param>
        /// <returns>string error if the given trees are not bifurcating or the trees are not in Newick format!</returns>
        public static string ProcessInputFile(string inputFile)
        {
            string errorString = "";
            try
            {
                //Read the input file and store it in a trees list
                using (StreamReader sr = new StreamReader(inputFile))
                {
                    // The dictionary and the tree list are shared statics, so both are emptied
                    // before reading; a failed read must not leave taxa from a previous input
                    // behind.
                    ItemsDictionary.Items.Clear();//making it ready for the new inputs
                    inputTrees.Clear();//making it ready for the new inputs
                    List<string> newickTreesList = new List<string>();
                    string inTree = null, temp;
                    while ((inTree = sr.ReadLine()) != null)
                    {
                        // Lines that are empty or only spaces are skipped, so blank lines between
                        // trees do not count toward the tree number in error messages.
                        if (inTree.Replace(" ", "").Length != 0)//This is added to avoid empty/all white space input in case of multi-input
                        {
                            temp = "";
                            //This is to check if it is a newick tree
                            if (!TREE.TryFilterNewickTree(inTree, out temp, out errorString))
                            {
                                // The tree number counts the trees read so far, so the failing
                                // line is reported by its place among the trees.
                                errorString = "Tree #" + (newickTreesList.Count + 1).ToString() + " is not in correct Newick Format:" + "\n > " + errorString;
                                // Reading stops at the first malformed tree; the error string is
                                // non-empty, so all state is cleared further down.
                                break;
                            }
                            else
                            {
                                newickTreesList.Add(temp);
                            }
                        }
                    }
                    //
                    //This dictionary here helps in identifying the taxas
                    #region Stuff to align diff tree together
                    ItemsDictionary.Items.Clear();
                    // Every tree contributes its taxa to the dictionary before any tree is parsed,
                    // so each taxon gets one shared index across all trees.
                    foreach (string treeStr in newickTreesList)
                    {
                        TREE.FetchItemsForDictionary(treeStr);
                    }
                    #endregion
                    //

                    foreach (string treeStr in newickTreesList)
                    {
                        TREE newTree = new TREE();
                        string parseError;
                        // A tree that fails to parse is left out without stopping the loop. Its
                        // message has a string of its own, so the error of a malformed line above
                        // is kept, and a non-empty error still clears every tree below.
                        if (newTree.tryNewParse(treeStr, out parseError))
                        {
                            inputTrees.Add(newTree);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                errorString = errorString + "The file could not be read:\n > " + e.Message;
            }
            // This is set even after a failure, in which case it is the count of trees parsed
            // before the error.
            FunctionalPropertyGenerators.INPUT_TREES = inputTrees.Count;//determining the pow(2, INPUT_TREES)

            // The cached candidate trees and subsets were built for the previous taxon set, so
            // they are dropped on every read, and a later method cannot reuse stale arrays. On
            // an error the trees and taxa are dropped too.
            allTrees.Clear();
            subsetsOfS = null;
            groupsWith = null;
            if (errorString != "")
            {
                inputTrees.Clear();
                ItemsDictionary.Items.Clear();
                GC.Collect();
            }
            return errorString;
        }

        /// <summary>
        /// Same pipeline as ProcessInputFile, but each tree is read from column 0 of a table row.
        /// </summary>
        public static string ProcessInputTreesTable(DataGridView inputTable)
        {
            string errorString = "";
            try
            {
                ItemsDictionary.Items.Clear();//making it ready for the new inputs
                inputTrees.Clear();//making it ready for the new inputs
                List<string> newickTreesList = new List<string>();
                string inTree = null;
                for (int i = 0; i < inputTable.Rows.Count; i++)
                {
                    // An empty cell, such as a table's new-entry row, reads as "" and is skipped.
                    inTree = Convert.ToString(inputTable[0, i].Value);
                    if (inTree.Replace(" ", "").Length != 0)//This is added to avoid empty/all white space input in case of multi-input
                    {
                        string temp = "";
                        //This is to check if it is a newick tree
                        if (!TREE.TryFilterNewickTree(inTree, out temp, out errorString))
                        {
                            errorString = "Tree #" + (newickTreesList.Count + 1).ToString() + " is not in correct Newick Format:" + "\n > " + errorString;
                            break;
                        }
                        else
                        {
                            newickTreesList.Add(temp);
                        }
                    }
                }
                //
                //This dictionary here helps in identifying the taxas
                #region Stuff to align diff tree together
                ItemsDictionary.Items.Clear();
                foreach (string treeStr in newickTreesList)
                {
                    TREE.FetchItemsForDictionary(treeStr);
                }
                #endregion
                //

                foreach (string treeStr in newickTreesList)
                {
                    TREE newTree = new TREE();
                    string parseError;
                    if (newTree.tryNewParse(treeStr, out parseError))
                    {
                        inputTrees.Add(newTree);
                    }
                }
            }
            catch (Exception e)
            {
                errorString = errorString + " > " + e.Message;
            }
            FunctionalPropertyGenerators.INPUT_TREES = inputTrees.Count;//determining the pow(2, INPUT_TREES)

            allTrees.Clear();
            subsetsOfS = null;
            groupsWith = null;
            if (errorString != "")
            {
                inputTrees.Clear();
                ItemsDictionary.Items.Clear();
                GC.Collect();
            }
            return errorString;
        }

        /// <summary>
        /// Function to call the consensus function
        /// </summary>
        /// <param name="consensusFunction">Name of the consensus function</param>
        /// <param name="indices">Inputs tree indices used in oligarchy case</param>
        /// <returns>The consensus function</returns>
        public static string ProcessConsensusFunction(string consensusFunction, List<int> indices)
        {
            //If it is an Axiomatic function then we need to convert the representation of binary to string.
            switch (consensusFunction)
            {
                case "Strict":
                    return TranslateTreeFromIntToString(FunctionalPropertyGenerators.getStrictConsensusFunctionTree(inputTrees));
                case "Majority":
                    return TranslateTreeFromIntToString(FunctionalPropertyGenerators.getMajorityConsensusFunctionTree(inputTrees));
                case "Projection":
                    // Only indices[0] is used; Projection returns that input tree's Newick
                    // unchanged, with no bit-vector round trip.
                    return inputTrees[indices[0]].getNewickFormat();
                case "Oligarchy":
                    List<TREE> myInputTrees = new List<TREE>();
                    foreach (int index in indices)
                    {
                        myInputTrees.Add(inputTrees[index]);
                    }
                    // Oligarchy is the strict consensus taken over only the chosen input trees.
                    return TranslateTreeFromIntToString(FunctionalPropertyGenerators.getStrictConsensusFunctionTree(myInputTrees));
                case "Loose":
                    return TranslateTreeFromIntToString(FunctionalPropertyGenerators.getLooseConsensusConsensusFunctionTree(inputTrees));
                case "Greedy":
                    long[] greedyConsensus = new long[ItemsDictionary.MAX];
                    long[] NelsonPageConsensus = new long[ItemsDictionary.MAX];
                    // One call fills both arrays; the greedy result is returned here.
                    FunctionalPropertyGenerators.getGreedyConsensusConsensusFunctionANDNelsonPageConsensusFunctionTrees(inputTrees, ref greedyConsensus, ref NelsonPageConsensus);
                    return TranslateTreeFromIntToString(greedyConsensus);
                case "Nelson-Page":
                    long[] NelsonPageConsensus1 = new long[ItemsDictionary.MAX];
                    long[] greedyConsensus1 = new long[ItemsDictionary.MAX];
                    // The arrays are passed in the opposite order to the Greedy case, so
                    // greedyConsensus1 here receives the second output of the shared call.
                    FunctionalPropertyGenerators.getGreedyConsensusConsensusFunctionANDNelsonPageConsensusFunctionTrees(inputTrees, ref NelsonPageConsensus1, ref greedyConsensus1);
                    return TranslateTreeFromIntToString(greedyConsensus1);
                case "Adams":
                    return TranslateTreeFromIntToString(FunctionalPropertyGenerators.getAdamsConsensusFunctionTree(inputTrees));
                case "Durchshnitt":
                    return TranslateTreeFromIntToString(FunctionalPropertyGenerators.getDurchshnittConsensusFunctionTree(inputTrees));
                case "Median":
                    // Median and Asymmetric Median search every candidate tree, which are built
                    // once and cached until the next read of input trees clears them.
                    GenerateAllTreesIfNeeded();
                    return TranslateTreeFromIntToString(FunctionalPropertyGenerators.getMedianConsensusFunction(inputTrees, allTrees));
                case "Majority Plus":
                    GenerateAllSubsetsOfSIfNeeded();
                    return TranslateTreeFromIntToString(FunctionalPropertyGenerators.getMajorityPlusConsensusFunctionTree(inputTrees, subsetsOfS));
                case "Loose and Majority":
                    return TranslateTreeFromIntToString(FunctionalPropertyGenerators.getLooseAndMajorityConsensusFunctionTree(inputTrees));
                case "Frequency Difference":
                    GenerateAllSubsetsOfSIfNeeded();
                    return TranslateTreeFromIntToString(FunctionalPropertyGenerators.getFrequencyDifferenceConsensusFunctionTree(inputTrees, subsetsOfS));
                case "Asymmetric Median":
                    GenerateAllTreesIfNeeded();
                    return TranslateTreeFromIntToString(FunctionalPropertyGenerators.getAsymmetricMedianConsensusFunction(inputTrees, allTrees));
                case "Prune and Regraft":
                    return TranslateTreeFromIntToString(FunctionalPropertyGenerators.getPruneAndRegraphTree(inputTrees));
                case "R*":
                    return TranslateTreeFromIntToString(FunctionalPropertyGenerators.getRStar(inputTrees));
                case "Local":
                    return TranslateTreeFromIntToString(FunctionalPropertyGenerators.getLocalConsensusFunction(inputTrees, ItemsDictionary.MAX));
                // An unknown name is returned as text rather than thrown, so callers get it as if
                // it were a tree string.
                default: return "Invalid Consensus Function";
            }
        }
        /// <summary>
        /// Function to generate the S if needed, and if needed memory is allocated after freeing what is not needed
        /// </summary>
        public static void GenerateAllSubsetsOfSIfNeeded()
        {
            if (subsetsOfS == null)
            {
                // The array has 2^MAX slots, enough to hold every subset of the taxa.
                subsetsOfS = new long[FunctionalPropertyGenerators.pow(2, ItemsDictionary.MAX)];
                if (groupsWith == null)
                {
                    initializeGroups();
                }
                subsetsOfS[0] = -1;
                int i = 1, j = 0;
                // Groups of each size are written one after another, with -1 overwriting the slot
                // where the next size starts.
                for (; i < ItemsDictionary.MAX - 1; i++)
                {
                    for (int k = 0; groupsWith[i][k] != -1; k++)
                    {
                        subsetsOfS[j] = groupsWith[i][k];
                        ++j;
                    }
                    subsetsOfS[j] = -1;
                }
            }
        }
        /// <summary>
        /// Function to generate all the compatible binary trees using the assigned numbers
        /// </summary>
        public static void GenerateAllTreesIfNeeded()
        {
            if (allTrees.Count == 0)
            {
                constructTrees();
            }
        }
        private static long translate(char[] entry)
        {
            long ReturnValue = 0;
            //entry[] contains the alphabets so convert the entry (likely "abc") to the decimal
            for (int i = 0; entry[i] != '\0'; i++)
            {
                ReturnValue += FunctionalPropertyGenerators.pow(10, (ItemsDictionary.MAX - (entry[i] - 'a') - 1));
            }
            return ReturnValue;
        }
        private static void initializeGroups()
        {
            // entry needs a zero char after the last letter because translate stops there.
            char[] entry = new char[ItemsDictionary.MAX + 1];//one more for '\0'
            //it is the cells where the all possible subsets come from
            groupsWith = new long[ItemsDictionary.MAX][];
            //groupsWith[i][j] stores all different and possible groups with (i+1) items in them
            //creating the array with proper sizes
            for (int i = 1; i <= ItemsDictionary.MAX; i++)
            {
                //Example: for a 5 item, it is 5C1 = 5 sets from
                //							  5C2 = 10 sets from
                //							  5C3 = 10 sets from
                //							  5C4 = 5 sets from
                //							  that is it is a (number_of_items - 1) size row and then depending upon the above combinatory we initialize the (number_of_items-1)th column
                groupsWith[i - 1] = new long[combinatory(ItemsDictionary.MAX, i) + 1];
            }

            //Now fill the last index of each row with -1, so we know when to stop
            for (int i = 1; i <= ItemsDictionary.MAX; i++)
            {
                groupsWith[i - 1][combinatory(ItemsDictionary.MAX, i)] = -1;
            }

            int ns, jj, tmax;
            //this is the cells actually useful for constructing the trees
            int[] c = new int[ItemsDictionary.MAX];
            // For each group size s, this walks all combinations of s taxa in lexicographic order,
            // using c as the index vector.
            for (int s = 1; s <= ItemsDictionary.MAX; s++)
            {
                ns = ItemsDictionary.MAX - s;
                c[0] = 0;
                for (int i = 1; i < ItemsDictionary.MAX; i++)
                {
                    c[i] = c[i - 1] + 1;
                }

                tmax = 0;
                while (c[0] <= ns)
                {
                    int i;
                    for (i = 0; i < s; i++)
                    {
                        entry[i] = (char)('a' + c[i]);
                    }
                    entry[s] = '\0';
                    groupsWith[s - 1][tmax] = translate(entry);
                    tmax++;
                    // This finds the rightmost index that can still grow; if none can, c[0] is
                    // pushed past ns and the loop ends.
                    for (jj = (s - 1); jj != -1; jj--)
                    {
                        if (c[jj] < (ns + jj))
                        {
                            break;
                        }
                    }
                    if (jj < 0)
                    {
                        c[0]++;
                    }
                    else
                    {
                        c[jj]++;
                        for (i = jj + 1; i < s; i++)
                        {
                            c[i] = c[i - 1] + 1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True when exactly one digit is 1, that is, the group holds a single taxon.
        /// </summary>
        private static bool isSingleton(long c)
        {
            for (int i = 0; i < ItemsDictionary.MAX; i++)
            {
                if (((c / FunctionalPropertyGenerators.pow(10, i)) % 10) == 1)
                {
                    for (int j = i + 1; j < ItemsDictionary.MAX; j++)
                    {
                        if (((c / FunctionalPropertyGenerators.pow(10, j)) % 10) == 1)
                        {
                            return false;
                        }
                    }
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// The first _NumberOfPointers groups form a tree only if every pair is nested or disjoint,
        /// no later group is a subset of an earlier one, and neither the first nor the last group
        /// is a single taxon.
        /// </summary>
        private static bool isAValidTree(long[] T, int _NumberOfPointers)
        {
            int i = 0;
            int j = 0;
            for (i = 0; i < (_NumberOfPointers - 1); i++)
            {
                for (j = (i + 1); j < _NumberOfPointers; j++)
                {
                    if ((!FunctionalPropertyGenerators.areExclusive(T[i], T[j]))
                     && (!FunctionalPropertyGenerators.areInclusive(T[i], T[j])))
                    {
                        return false;
                    }
                }
            }
            for (i = (_NumberOfPointers - 1); i > 0; i--)
            {
                for (j = (i - 1); j >= 0; j--)
                {
                    if (isSubsetOf(T[i], T[j]))
                    {
                        return false;
                    }
                }
            }
            if (isSingleton(T[0]))
            {
                return false;
            }
            if (isSingleton(T[_NumberOfPointers - 1]))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// This builds all candidate trees for MAX taxa from clusters of size 2 to MAX-1. With more
        /// than 10 taxa it returns without building anything.
        /// </summary>
        private static void constructTrees()//[MAX-1][MAX]
        {
            int treesAtThisLevel = ItemsDictionary.MAX - 1;
            int[] c = new int[treesAtThisLevel];
            int groups = (int)FunctionalPropertyGenerators.pow(2, ItemsDictionary.MAX) - 1;
            long[] S = new long[groups - ItemsDictionary.MAX];
            // sum is the expected tree count for each MAX; generation stops once that many trees
            // have been collected.
            int sum = int.MaxValue;
            switch (ItemsDictionary.MAX)
            {
                case 1:
                    sum = 1;
                    break;
                case 2:
                    sum = 1;
                    break;
                case 3:
                    sum = 3;
                    break;
                case 4:
                    sum = 25;
                    break;
                case 5:
                    sum = 235;
                    break;
                case 6:
                    sum = 2751;
                    break;
                case 7:
                    sum = 39207;
                    break;
                case 8:
                    sum = 660031;
                    break;
                case 9:
                    sum = 12818911;
                    break;
                case 10:
                    sum = 282137823;
                    break;
                default:
                    return;
            }

            //Generating the cells for constructing the trees
            if (groupsWith == null)
            {
                initializeGroups();
            }

            int serialcounter = 0;
            int i;
            int trees;
            // S gets every non-trivial cluster, from size 2 up to MAX-1, in order of size.
            for (i = 2; i < ItemsDictionary.MAX; i++)
            {
                trees = (int)combinatory(ItemsDictionary.MAX, i);
                for (int j = 0; j < trees; j++)
                {
                    S[serialcounter] = groupsWith[i - 1][j];
                    ++serialcounter;
                }
            }

            int pos, cc;
            cc = 0;
            // Each single cluster is a tree of its own, ended by -1.
            for (; cc < serialcounter; cc++)
            {
                allTrees.Add(new long[ItemsDictionary.MAX]);
                allTrees[cc][0] = S[cc];
                allTrees[cc][1] = -1;
            }

            for (i = 2; i <= treesAtThisLevel; i++)
            {
                // This chooses i clusters out of serialcounter, in the same combination walk as
                // initializeGroups.
                pos = serialcounter - i;
                long[] T = new long[ItemsDictionary.MAX];
                for (int j = 0; j <= i; j++)
                {
                    T[j] = -1;
                }
                c[0] = 0;
                for (int j = 1; j < treesAtThisLevel; j++)
                {
                    c[j] = c[j - 1] + 1;
                }

                while (c[0] <= pos)
                {
                    int j;
                    for (j = 0; j < i; j++)
                    {
                        T[j] = S[c[j]];
                    }
                    T[i] = -1;
                    if (isAValidTree(T, i))
                    {
                        allTrees.Add(new long[ItemsDictionary.MAX]);
                        for (j = 0; j <= i; j++)
                        {
                            allTrees[cc][j] = T[j];
                        }
                        cc++;
                        if (cc == sum)
                        {
                            return;
                        }
                    }
                    int jj;
                    for (jj = (i - 1); jj != -1; jj--)
                    {
                        if (c[jj] < (pos + jj))
                        {
                            break;
                        }
                    }

                    if (jj < 0)
                    {
                        c[0]++;
                    }
                    else
                    {
                        c[jj]++;
                        for (j = (jj + 1); j < i; j++)
                        {
                            c[j] = c[j - 1] + 1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Plain factorial in long; it overflows above 20, which limits combinatory to small MAX.
        /// </summary>
        private static long fact(long n)
        {
            long ReturnValue = 1;

            for (ReturnValue = 1; n > 1; n--)
            {
                ReturnValue *= n;
            }
            return ReturnValue;
        }
        private static long combinatory(long total, long desired)
        {
            return fact(total) / (fact(total - desired) * fact(desired));
        }

        /// <summary>
        /// A function to translate the binary representation of Newick into string of Newick
        /// </summary>
        /// <param name="tree">The Newick format which is in integer form</param>
        /// <returns>The Original Newick Format that was input</returns>
        public static string TranslateTreeFromIntToString(long[] tree)
        {
            return new TREE().ConvertBitVectorToNewick(tree);
        }

        private static bool isSubsetOf(long cls1, long cls2)
        {
            return FunctionalPropertyGenerators.isSubsetOf(cls1, cls2);
        }
        private static void displayTriplet(int[] tp)
        {
            for (int i = ItemsDictionary.MAX; i >= 0; i--)
                if ((int)(tp[0] / FunctionalPropertyGenerators.pow(10, i)) % 10 == 1)
                {
                    Console.Write(ItemsDictionary.getTaxaFor(ItemsDictionary.MAX - i - 1));
                }
            Console.Write(" | ");
            for (int i = ItemsDictionary.MAX; i >= 0; i--)
                if ((int)(tp[1] / FunctionalPropertyGenerators.pow(10, i)) % 10 == 1)
                {
                    Console.Write(ItemsDictionary.getTaxaFor(ItemsDictionary.MAX - i - 1));
                }
        }

        /// <summary>
        /// This turns a digit-coded group into the concatenated taxon names, with the highest digit
        /// mapping to taxon 0.
        /// </summary>
        public static string translate(long a)
        {
            string temporary = "";

            for (int i = ItemsDictionary.MAX - 1; i >= 0; i--)
            {
                if ((int)(a / FunctionalPropertyGenerators.pow(10, i)) % 10 == 1)
                {
                    temporary += ItemsDictionary.getTaxaFor(ItemsDictionary.MAX - i - 1);
                }
            }
            return temporary;
        }
        private static void sortText(ref string txt)
        {
            //Make a list out of the txt and split it by space
            List<string> temp = new List<string>();
            while (txt.Length != 0)
            {
                if (txt.IndexOf(" ") == -1)
                {
                    temp.Add(txt);
                    txt = "";
                }
                else
                {
                    temp.Add(txt.Substring(0, txt.IndexOf(" ")));
                }
                txt = txt.Substring(txt.IndexOf(" ") + 1);
            }
            //now go through the entries in temp and sort them alphabetically, if there is more than one taxa
            string tempStr = "";
            char t = 'a';
            for (int i = 0; i < temp.Count; i++)
            {
                //First take a item in the list
                tempStr = temp[i];
                for (int j = 0; j < tempStr.Length; j++)
                {
                    for (int k = j + 1; k < tempStr.Length; k++)
                    {
                        if (tempStr[j] > tempStr[k])
                        {
                            t = tempStr[j];
                            // string.Insert returns a new string and the results are discarded;
                            // the two assignments below do the actual swap.
                            tempStr.Insert(j, tempStr[k].ToString());
                            tempStr.Insert(k, t.ToString());
                            tempStr = tempStr.Substring(0, j) + tempStr[k] + tempStr.Substring(j + 1);
                            tempStr = tempStr.Substring(0, k) + t + tempStr.Substring(k + 1);
                        }
                    }
                }
                //now take it back
                temp[i] = tempStr;
            }
            txt = "";
            // A single item comes back with no trailing space; several items are joined, each
            // followed by a space.
            if (temp.Count == 1)
            {
                txt = temp[0];
                return;
            }
            foreach (string s in temp)
            {
                txt += s + " ";
            }

        }

        /// <summary>
        /// Helping function to find if A is a subset of b or not when they are in string
        /// </summary>
        /// <param name="a">first entry</param>
        /// <param name="b">second entry</param>
        /// <returns>true or false depending upon A being a subset of B or not</returns>
        public static bool isSubsetOf(string a, string b)//A is a subset of B or not
        {
            // This checks characters one by one, so a repeated character in a needs to appear only
            // once in b.
            foreach (char t in a)
            {
                if (!b.Contains(t))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// These are shared process-wide state; each Process* call replaces or clears them.
        /// </summary>
        private static List<TREE> inputTrees = new List<TREE>();
        private static List<long[]> allTrees = new List<long[]>();
        /// <summary>
        /// groupsWith[s-1] lists every group of s taxa and ends with -1.
        /// </summary>
        private static long[][] groupsWith = null;//it is the cells where the all possible subsets come from
        private static long[] subsetsOfS = null;
    };
}
