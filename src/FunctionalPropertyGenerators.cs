using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
namespace DASACT
{
    /// <summary>
    /// Every tree here is a long[] of clusters ended by -1. A cluster is a long whose decimal
    /// digits are 0 or 1, one digit per taxon, with taxon 'a' on the highest digit
    /// (ItemsDictionary.MAX - 1). For example, with MAX = 4, {a,c} is 1010.
    /// </summary>
    class FunctionalPropertyGenerators
    {
        /// <summary>
        /// A cluster of the first tree is kept only if every other tree has exactly the same value.
        /// So a cluster missing from tree 0 can never appear, and the output keeps tree 0's order.
        /// </summary>
        public static long[] getStrictConsensusFunctionTree(List<TREE> inputTrees)
        {
            bool found;
            bool found_in_all = false;
            // The result is sized ItemsDictionary.MAX and pre-filled with -1, so whatever is not
            // written stays a terminator. There is no room for more than MAX kept clusters.
            long[] strict_consensus_tree = new long[ItemsDictionary.MAX];
            for (int i = 0; i < ItemsDictionary.MAX; i++)
            {
                strict_consensus_tree[i] = -1;
            }
            int index_last_cls_added_to_SCT_tree = 0;
            // With a single input tree the inner loop does not run, and tree 0 is returned
            // unchanged.
            for (int j = 0; inputTrees[0].Tree[j] != -1; j++)
            {
                found_in_all = true;
                for (int k = 1; k < inputTrees.Count; k++)
                {
                    found = false;
                    for (int l = 0; inputTrees[k].Tree[l] != -1; l++)
                    {
                        if (inputTrees[0].Tree[j] == inputTrees[k].Tree[l])
                        {
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        found_in_all = false;
                        break;
                    }
                }
                if (found_in_all)
                {
                    strict_consensus_tree[index_last_cls_added_to_SCT_tree] = inputTrees[0].Tree[j];
                    index_last_cls_added_to_SCT_tree++;
                }
            }
            return strict_consensus_tree;
        }
        /// <summary>
        /// A cluster is kept when it occurs in more than half the trees, counted by exact value.
        /// </summary>
        public static long[] getMajorityConsensusFunctionTree(List<TREE> inputTrees) 
        {
            int numOfOccurrences;
            long[] majority_consensus_tree = new long[ItemsDictionary.MAX];
            for (int i = 0; i < ItemsDictionary.MAX; i++)
            {
                majority_consensus_tree[i] = -1;
            }
            int index_last_cls_added_to_MCT_tree = 0;
            bool found;
            // Only the first (Count + 1) / 2 trees are scanned as sources. A cluster that occurs
            // in more than half the trees must first occur in one of them. For example, with 3
            // trees it needs 2 occurrences, so it first occurs in tree 0 or tree 1.
            for (int i = 0; i < (inputTrees.Count + 1) / 2; i++)
            {
                for (int j = 0; inputTrees[i].Tree[j] != -1; j++)
                {
                    // Counting starts at the source tree and moves forward only. The count is
                    // therefore complete when i is the tree where the cluster first occurs.
                    numOfOccurrences = 1;
                    // Each later tree adds at most 1, because of the break below. Repeats inside
                    // one tree do not inflate the count.
                    for (int k = i + 1; k < inputTrees.Count; k++)
                    {
                        for (int l = 0; inputTrees[k].Tree[l] != -1; l++)
                        {
                            if (inputTrees[i].Tree[j] == inputTrees[k].Tree[l])
                            {
                                numOfOccurrences++;
                                break;
                            }
                        }
                    }
                    // Strict majority: with 4 trees, 3 occurrences are needed, since 4 / 2 = 2.
                    if (numOfOccurrences > inputTrees.Count / 2)
                    {
                        found = true;
                        // The same cluster can be met again from a later source tree. This scan
                        // stops it being stored twice.
                        for (int m = 0; majority_consensus_tree[m] != -1; m++)
                        {
                            if (majority_consensus_tree[m] == inputTrees[i].Tree[j])
                            {
                                found = false;
                                break;
                            }
                        }
                        if (found)
                        {
                            majority_consensus_tree[index_last_cls_added_to_MCT_tree] = inputTrees[i].Tree[j];
                            index_last_cls_added_to_MCT_tree++;
                        }
                    }
                }
            }
            return majority_consensus_tree;
        }
        /// <summary>
        /// Returns a copy of one input tree, chosen at random, so repeated calls can differ.
        /// </summary>
        public static long[] getDictatorshipConsensusFunctionTree(List<TREE> inputTrees)
        {
            long[] dictatorship_tree = new long[ItemsDictionary.MAX];
            for (int i = 0; i < ItemsDictionary.MAX; i++)
            {
                dictatorship_tree[i] = -1;
            }
            // The upper bound of Next is exclusive, so every index from 0 to Count - 1 can be
            // chosen.
            int random_tree_index = new System.Random().Next(0, inputTrees.Count);
            for (int j = 0; inputTrees[random_tree_index].Tree[j] != -1; j++)
            {
                dictatorship_tree[j] = inputTrees[random_tree_index].Tree[j];
            }
            return dictatorship_tree;
        }
        /// <summary>
        /// Keeps every input cluster that is compatible with all input trees and with the clusters
        /// already kept. Earlier trees and earlier clusters win when two candidates conflict.
        /// </summary>
        public static long[] getLooseConsensusConsensusFunctionTree(List<TREE> inputTrees)
        {
            bool compatible;
            int size_of_LCCT = 0;
            // Sized Count * MAX because up to MAX clusters may come from each tree. The extra room
            // is also used by getLooseAndMajorityConsensusFunctionTree to append to this array.
            long[] loose_consensus_tree = new long[inputTrees.Count * ItemsDictionary.MAX];
            for (int i = 0; i < loose_consensus_tree.Length; i++)
            {
                loose_consensus_tree[i] = -1;
            }
            for (int i = 0; i < inputTrees.Count; i++)
            {
                for (int j = 0; inputTrees[i].Tree[j] != -1; j++)
                {
                    compatible = true;
                    for (int k = 0; k < inputTrees.Count; k++)
                    {
                        // This check includes the tree the cluster comes from, so a cluster that
                        // clashes with its own tree is dropped.
                        if (!areCompatibleWithTree(inputTrees[i].Tree[j], inputTrees[k].Tree))
                        {
                            compatible = false;
                            break;
                        }
                    }
                    if (compatible)
                    {
                        // Skips a cluster already kept from an earlier tree, so duplicates are
                        // never stored.
                        for (int k = 0; k < size_of_LCCT; k++)
                        {
                            if (loose_consensus_tree[k] == inputTrees[i].Tree[j])
                            {
                                compatible = false;
                                break;
                            }
                        }
                        if (compatible)
                            if (areCompatibleWithTree(inputTrees[i].Tree[j], loose_consensus_tree))
                            {
                                loose_consensus_tree[size_of_LCCT] = inputTrees[i].Tree[j];
                                size_of_LCCT++;
                            }
                    }
                }
            }
            loose_consensus_tree[size_of_LCCT] = -1;

            return loose_consensus_tree;
        }
        /// <summary>
        /// One pass computes both trees. The greedy tree adds clusters in order of falling
        /// frequency, keeping each one that is compatible with all those already added. The
        /// Nelson-Page tree intersects runs of clusters with equal frequency. Both outputs must
        /// have room for the distinct cluster count plus a -1.
        /// </summary>
        public static void getGreedyConsensusConsensusFunctionANDNelsonPageConsensusFunctionTrees
            (List<TREE> inputTrees, ref long[] greedyConsensusTree, ref long[] NelsonPageConsensusTree)
        { 
            // Sized 2^MAX, one slot for each possible taxon subset, so that every distinct cluster
            // fits. For example, MAX = 10 gives 1024 slots.
            long[] cls = new long[pow(2, ItemsDictionary.MAX)];
            long[] frequency = new long[pow(2, ItemsDictionary.MAX)];
            int number_of_different_clusters = 0;
            bool found;
            // Builds a list of distinct clusters, each with the number of occurrences across all
            // trees.
            for (int i = 0; i < inputTrees.Count; i++)
            {
                for (int j = 0; inputTrees[i].Tree[j] != -1; j++)
                {
                    found = true;
                    for (int k = 0; k < number_of_different_clusters; k++)
                    {
                        if (inputTrees[i].Tree[j] == cls[k])
                        {
                            frequency[k]++;
                            found = false;
                            break;
                        }                            
                    }
                    if (found == true)
                    {
                        cls[number_of_different_clusters] = inputTrees[i].Tree[j];
                        frequency[number_of_different_clusters] = 1;
                        number_of_different_clusters++;
                    }
                }
            }
 
            long temp1,temp2;

            // This sorts by frequency, highest first. After each swap, i-- with the loop's i++
            // re-checks the same position, so a moved element keeps bubbling toward the front
            // until no earlier entry has a lower frequency.
            for (int i = 0; i < number_of_different_clusters; i++)
            {
                for(int j=0;j<i;j++)
                    if (frequency[i] > frequency[j])
                    {
                        temp1 = cls[i];
                        temp2 = frequency[i];
                        cls[i] = cls[j];
                        frequency[i] = frequency[j];
                        cls[j] = temp1;
                        frequency[j] = temp2;
                        i--;
                        break;
                    }

            }
            long[] tmp = new long[number_of_different_clusters + 1];//will contain the greedy consensus tree
            // Pre-fills the first slot with the most frequent cluster. The loop below also writes
            // it there, since nothing is compared when temp_tmp_index is 0.
            tmp[0] = cls[0];
            int temp_tmp_index = 0;
            for (int i = 0; i < number_of_different_clusters; i++)
            {
                found = true;
                for (int j = 0; j < temp_tmp_index; j++)
                {
                    // Compatibility is checked only against clusters already accepted. Because of
                    // the sort, a more frequent cluster always wins over a later, incompatible
                    // one.
                    if (!areCompatible(cls[i], tmp[j]))
                    {
                        found = false;
                        break;
                    }
                }
                if (found)
                {
                    tmp[temp_tmp_index] = cls[i];
                    temp_tmp_index++;
                }
            }
            tmp[temp_tmp_index] = -1;

            for (int i = 0; i <= temp_tmp_index; i++)//output the greedyConsensusTree
            {
                greedyConsensusTree[i] = tmp[i];
            }
            // Nelson-Page needs at least one cluster that occurs more than once. Otherwise its
            // output is just the terminator.
            if (frequency[0] > 1)
            {
                temp_tmp_index = 0;
                int j = 0;
                // Only clusters seen more than once take part. Because of the sort, these form a
                // prefix of cls.
                while (j < number_of_different_clusters && frequency[j] > 1)
                {
                    temp1 = cls[j];
                    int k;
                    // Intersects every cluster in the run of equal frequency that starts at j. For
                    // example, the run 1100, 1110 with equal counts gives 1100. j then jumps past
                    // the run.
                    for (k = j + 1; frequency[j] == frequency[k]; k++)
                    {
                        temp1 = getIntersection(temp1, cls[k]);
                    }
                    j = k;
                    // An empty intersection (0) is not a cluster and is skipped.
                    if (temp1 != 0)
                    {
                        found = true;
                        for (k = 0; k < temp_tmp_index; k++)
                            if (!areCompatible(temp1, tmp[k]))
                            {
                                found = false;
                                break;
                            }
                        // The greedy output has already been copied out, so tmp can be reused here
                        // as the Nelson-Page buffer.
                        if (found)
                        {
                            tmp[temp_tmp_index] = temp1;
                            temp_tmp_index++;
                        }

                    }
                }
                tmp[temp_tmp_index] = -1;

                for (int i = 0; i <= temp_tmp_index; i++)//output the NelsonPageConsensusTree
                {
                    NelsonPageConsensusTree[i] = tmp[i];
                }
            }
            else NelsonPageConsensusTree[0] = -1;  
        }
        /// <summary>
        /// Adams consensus works level by level. Each round takes the maximal clusters of every
        /// tree, intersects one maximal cluster from each tree in every combination, and keeps the
        /// non-singleton results. Every remaining cluster that is a subset of a kept result is then
        /// removed before the next round.
        /// </summary>
        public static long[] getAdamsConsensusFunctionTree(List<TREE> inputTrees)
        {
            // Each row must end in -1 within MAX columns, so each input tree can hold at most MAX
            // - 1 clusters.
            long[,] T = new long[inputTrees.Count, ItemsDictionary.MAX];//copy inputTrees T's and add -1 to the end of each T[i]
            long[,] D_T = new long[inputTrees.Count, ItemsDictionary.MAX];//will contain the maximal clusters of the trees T[i]
            long[] adams_consensus_tree = new long[ItemsDictionary.MAX];//will contain the adams consensus tree
            adams_consensus_tree[0] = -1;
            //its index
            int index_adams_consensus_tree = 0;
            //copy inputTrees T's and add -1 to the end of each T[i]
            for (int index_tree = 0; index_tree < inputTrees.Count; index_tree++)
            {
                int index_cls = 0;
                for (; inputTrees[index_tree].Tree[index_cls] != -1; index_cls++)
                    T[index_tree, index_cls] = inputTrees[index_tree].Tree[index_cls];
                T[index_tree, index_cls] = -1;
                D_T[index_tree, 0] = -1;
                // A tree with no cluster has no maximal cluster to intersect, so the consensus is
                // the star tree.
                if (index_cls == 0)
                    return adams_consensus_tree;
            }
            
            //Adams Consensus Algorithm

            bool stop_the_main_loop = false;//flag which indicates to exit the main loop which is loop 1
            bool found;
            int[] index_last_cls_added_to_M_T = new int[inputTrees.Count];//gives the current D_T[index_tree]'s last cluster index
            long[] M = new long[ItemsDictionary.MAX];//will contain the current maximal clusters that are in the trees T[tree_index]
            int size_of_M = 0;//size of the array M
            do
            {
                for (int index_tree = 0; index_tree < inputTrees.Count; index_tree++)
                {
                    index_last_cls_added_to_M_T[index_tree] = 0;
                }
                //fetch the current maximal clusters in T[i]
                for (int index_tree = 0; index_tree < inputTrees.Count; index_tree++)
                {
                    // A cluster is maximal when it is not a subset of any other remaining cluster
                    // in the same tree.
                    int index_cls = 0;
                    while (T[index_tree, index_cls] != -1)
                    {
                        found = true;
                        for (int index_T_parameter = 0; T[index_tree, index_T_parameter] != -1; index_T_parameter++)
                        {
                            if (index_cls != index_T_parameter)
                                if (isSubsetOf(T[index_tree, index_cls], T[index_tree, index_T_parameter]))
                                {
                                    found = false;
                                    break;
                                }
                        }
                        if (found)
                        {
                            D_T[index_tree, index_last_cls_added_to_M_T[index_tree]] = T[index_tree, index_cls];
                            index_last_cls_added_to_M_T[index_tree]++;
                            // Keeps D_T row i -1 terminated after every append, so the scans below
                            // stop correctly.
                            D_T[index_tree, index_last_cls_added_to_M_T[index_tree]] = -1;
                        }
                        index_cls++;
                    }
                }
                
                size_of_M = 0;
                int[] pointers_to_intersection = new int[inputTrees.Count];
                for (int i = 0; i < inputTrees.Count; i++)
                    pointers_to_intersection[i] = 0;

                // pointers_to_intersection works like an odometer. Each pass picks one maximal
                // cluster per tree and intersects them, and the last tree's pointer advances
                // fastest. For example, two trees with 2 and 3 maximal clusters give 6
                // combinations.
                while (D_T[0, pointers_to_intersection[0]] != -1)
                {

                    long cls_in_intersection = D_T[0, pointers_to_intersection[0]];
                    for (int i = 1; i < inputTrees.Count; i++)
                    {
                        cls_in_intersection = getIntersection(cls_in_intersection, D_T[i, pointers_to_intersection[i]]);
                    }
                    // Empty and single-taxon intersections carry no grouping and are skipped.
                    if (cls_in_intersection != 0)
                    {
                        if (!isSingleton(cls_in_intersection))
                        {
                            found = true;
                            // Different combinations can give the same intersection, and it is
                            // recorded once.
                            for (int j = 0; j < size_of_M; j++)
                            {
                                if (M[j] == cls_in_intersection)
                                {
                                    found = false;
                                    break;
                                }
                            }
                            if (found)
                            //add the cluster in intersection to M
                            {
                                M[size_of_M] = cls_in_intersection;
                                size_of_M++;
                            }
                        }
                    }

                    //Loop 2
                    int index_of_tree_that_has_the_most_advanced_pointers = inputTrees.Count - 1;

                    // Finds the rightmost tree whose pointer can still move. That pointer is
                    // advanced and all pointers to its right are reset to 0.
                    while (D_T[index_of_tree_that_has_the_most_advanced_pointers, pointers_to_intersection[index_of_tree_that_has_the_most_advanced_pointers] + 1] == -1)
                    {
                        index_of_tree_that_has_the_most_advanced_pointers--;
                        if (index_of_tree_that_has_the_most_advanced_pointers == -1)
                        {
                            break;
                        }
                    }
                    // No pointer can move any more, so every combination has been visited.
                    if (index_of_tree_that_has_the_most_advanced_pointers == -1)
                        break;
                    //End of Loop 2

                    pointers_to_intersection[index_of_tree_that_has_the_most_advanced_pointers]++;
                    for (int i = index_of_tree_that_has_the_most_advanced_pointers + 1; i<inputTrees.Count; i++)
                    {
                        pointers_to_intersection[i] = 0;
                    }
                }
                // No informative intersection this round, so the tree is finished.
                if (size_of_M == 0)
                {
                    stop_the_main_loop = true;
                }
                else
                {
                    for (int i = 0; i < size_of_M; i++)
                    {
                        adams_consensus_tree[index_adams_consensus_tree] = M[i];
                        index_adams_consensus_tree++;

                        for (int j = 0; j < inputTrees.Count; j++)
                        {
                            for (int z = 0; T[j, z] != -1; z++)
                            {
                                // Removes from every tree each cluster contained in the kept
                                // cluster, including that cluster itself, by shifting the row left
                                // over it. z-- re-checks the slot that has just received the next
                                // cluster.
                                if (isSubsetOf(M[i], T[j, z]))
                                {
                                    for (int w = z; T[j, w] != -1; w++)
                                    {
                                        T[j, w] = T[j, w + 1];
                                    }
                                    z--;
                                }
                            }
                        }

                    }
                    for (int i = 0; i < inputTrees.Count; i++)
                    {
                        // As soon as any tree runs out of clusters, no further intersections can
                        // be formed, so the rounds stop.
                        if (T[i, 0] == -1)
                        {
                            stop_the_main_loop = true;
                            break;
                        }
                    }
                }

            } while (!stop_the_main_loop);
           
            adams_consensus_tree[index_adams_consensus_tree] = -1;

            return adams_consensus_tree;
        }
        /// <summary>
        /// Works by canonical height. For each height up to the smallest maximum height over the
        /// trees, it intersects one cluster of that height from each tree in every combination.
        /// Non-singleton, non-empty results are kept once. Only the first INPUT_TREES trees are
        /// read.
        /// </summary>
        public static long[] getDurchshnittConsensusFunctionTree(List<TREE> inputTrees)
        {            
            bool found;
            int min_height = ItemsDictionary.MAX;
            long tmpInt = 0;
            long[] temp = new long[INPUT_TREES];
            // tmpInt becomes the cluster of all taxa. For example, MAX = 4 gives 1111. It is the
            // neutral start for the intersection.
            for (int i = 0; i < ItemsDictionary.MAX; i++)
            {
                tmpInt += pow(10, i);
            }
            for (int i = 0; i < INPUT_TREES; i++)
            {
                if (inputTrees[i].MaxCanonicalHeight < min_height)
                    min_height = inputTrees[i].MaxCanonicalHeight;
            }
            int index_of_the_same_min_height_cls;
            long[] avg_cosensus_function_tree = new long[ItemsDictionary.MAX + 1];
            avg_cosensus_function_tree[0] = -1;
            //loop 1
            for (int canonical_height_index = 1; canonical_height_index <= min_height; canonical_height_index++)
            {
                for (int i = 0; i < INPUT_TREES; i++)
                {
                    temp[i] = 0;
                }  
                
                long tc = tmpInt;//temp_cls
                do
                {
                    tc = tmpInt;
                    found = true;
                    //loop 2
                    for (int current_tree_index = 0; current_tree_index < INPUT_TREES; current_tree_index++)
                    {
                        // Advances this tree's pointer to its next cluster of the wanted height.
                        // If the tree end is reached, the pointer steps back and this combination
                        // is dropped.
                        while (inputTrees[current_tree_index].CanonicalHeights[temp[current_tree_index]] != canonical_height_index)
                        {
                            temp[current_tree_index] += 1;
                            if (inputTrees[current_tree_index].Tree[temp[current_tree_index]] == -1)
                            {
                                found = false;
                                temp[current_tree_index]--;
                                break;
                            }
                        }
                        //if we have not encountered a cls with canonical height = canonical_height_index
                        if (!found)
                            break;
                         tc = getIntersection(tc, inputTrees[current_tree_index].Tree[temp[current_tree_index]]);
                    }//end of loop 2

                    //add the canonical_height_index's cls in the intersection to the agreement_with_all_min_height_tree
                    if (found)
                    {
                        // tc == 0 means the chosen clusters share no taxon.
                        if (!isSingleton(tc) && tc != 0)
                        {
                            int i = 0;
                            for (; avg_cosensus_function_tree[i] != -1; i++)
                            {
                                if (avg_cosensus_function_tree[i] == tc)
                                {
                                    found = false;
                                    break;
                                }
                            }
                            if (found)
                            {
                                avg_cosensus_function_tree[i] = tc;
                                avg_cosensus_function_tree[i + 1] = -1;
                            }
                        }
                    }
                    // Odometer step, as in Adams: advance the rightmost tree that still has a next
                    // cluster, and reset the trees to its right to 0. When none can move, this
                    // height is done.
                    index_of_the_same_min_height_cls = INPUT_TREES - 1;
                    while (inputTrees[index_of_the_same_min_height_cls].Tree[temp[index_of_the_same_min_height_cls] + 1] == -1)
                    {
                        index_of_the_same_min_height_cls--;
                        if (index_of_the_same_min_height_cls == -1)
                        {
                            break;
                        }
                    }
                    if (index_of_the_same_min_height_cls != -1)
                    {
                        temp[index_of_the_same_min_height_cls]++;
                        if (index_of_the_same_min_height_cls != INPUT_TREES-1)//assign Zero to those forward cls indices
                        {
                            for (int j = index_of_the_same_min_height_cls + 1; j < INPUT_TREES; j++)
                            {
                                temp[j] = 0;
                            }
                        }
                    }
                }
                while (index_of_the_same_min_height_cls != -1);
            }
            return avg_cosensus_function_tree;
        }
        /// <summary>
        /// Returns the candidate, the star tree or one in allTrees, with the smallest total
        /// symmetric difference to the input trees. If ties occur, the first one wins, because the
        /// comparison is strict.
        /// </summary>
        public static long[] getMedianConsensusFunction(List<TREE> inputTrees, List<long[]> allTrees)
        {
            int number_of_contradicted_trees = 0;
            for (int j = 0; j < inputTrees.Count; j++)
            {
                if (inputTrees[j].Tree[0] == -1)
                {
                    number_of_contradicted_trees++;
                }
            }
            // If at least half the input trees are empty, the result is the empty tree. For
            // example, with 3 trees, 2 empty trees are enough.
            if (number_of_contradicted_trees >= (inputTrees.Count+1)/2)
            {
                return (new long[] { -1 });
            }
  
            int cost;
            // The star tree, which allTrees leaves out, is the first candidate: its cost is the
            // count of input clusters, and index -1 stands for it.
            int opt_cost = 0;
            for (int j = 0; j < INPUT_TREES; j++)
            {
                opt_cost += delta(new long[] { -1 }, inputTrees[j].Tree);
            }
            int index_of_the_best_tree = -1;
            for (int i = 0; i < allTrees.Count; i++)
            {
                cost = 0;

                // Only the first INPUT_TREES input trees are scored.
                for (int j = 0; j < INPUT_TREES; j++)
                {
                    cost += delta(allTrees[i], inputTrees[j].Tree);
                }
                if (opt_cost>cost)
                {
                    opt_cost = cost;
                    index_of_the_best_tree = i;  
                }
            }
            return index_of_the_best_tree == -1 ? new long[] { -1 } : allTrees[index_of_the_best_tree];
        }
        /// <summary>
        /// Keeps each candidate cluster from _SubsetsOfS that occurs exactly in more trees than it
        /// is incompatible with. For example, present in 2 trees and clashing with 1 tree is kept.
        /// </summary>
        public static long[] getMajorityPlusConsensusFunctionTree(List<TREE> inputTrees, long[] _SubsetsOfS)
        {
            int occur, false_occurrence;
            int index_last_cls_added_to_MPCT_tree = 0;
            // Not pre-filled with -1. The explicit terminator below ends the output, so no more
            // than MAX - 1 clusters can be kept.
            long[] majority_plus_consensus_tree = new long[ItemsDictionary.MAX];
            //loop for each cluster in SubsetsOfS
            for (int i = 0; _SubsetsOfS[i] != -1; i++)
            {
                occur = false_occurrence = 0;
                //loop for each input tree
                for (int j = 0; j < inputTrees.Count; j++)
                {
                    //loop through the j'th input tree clusters
                    for (int k = 0; inputTrees[j].Tree[k] != -1; k++)
                    {
                        if (_SubsetsOfS[i] == inputTrees[j].Tree[k])
                        {
                            occur++;
                            break;
                        }
                    }
                    // A tree counts against the cluster if any one of its clusters is incompatible
                    // with it.
                    if (!areCompatibleWithTree(_SubsetsOfS[i], inputTrees[j].Tree))
                    {
                        false_occurrence++;
                    }
                }

                if (occur > false_occurrence)
                {
                    bool found = true;
                    for (int j = 0; j < index_last_cls_added_to_MPCT_tree; j++)
                    {
                        if (majority_plus_consensus_tree[j] == _SubsetsOfS[i])
                        {
                            found = false;
                            break;
                        }
                    }

                    if (found)
                    {
                        majority_plus_consensus_tree[index_last_cls_added_to_MPCT_tree] = _SubsetsOfS[i];
                        index_last_cls_added_to_MPCT_tree++;
                    }
                }
            }
            majority_plus_consensus_tree[index_last_cls_added_to_MPCT_tree] = -1;
           
            return majority_plus_consensus_tree;
        }
        /// <summary>
        /// Searches candidate clusters from the largest down. The first candidate is taken when,
        /// after restricting every tree to it, all trees give the same set of proper multi-taxon
        /// parts. Each of those parts is then extended by the outside taxa that every tree keeps
        /// together with it.
        /// </summary>
        public static long[] getPruneAndRegraphTree(List<TREE> inputTrees)
        {
            long[] pruneAndRegraphTree = new long[ItemsDictionary.MAX];
            for (int i = 0; i < pruneAndRegraphTree.Length; i++)
            {
                pruneAndRegraphTree[i] = -1;
            }
            long[] index = new long[ItemsDictionary.MAX];
            for (int i = 0; i < index.Length; i++)
            {
                index[i] = 0;
            }
            // Lists every non-empty subset of the first MAX letters, in ascending size and
            // lexicographic order. For example, MAX = 3 gives a, b, c, ab, ac, bc, abc.
            List<string> clusters = new List<string>();//used to save all possible clusters
            string tempString = "";
            for (int a = 1; a <= ItemsDictionary.MAX; a++)
            {
                for (int k = 0; k < a; k++)
                {
                    index[k] = k;
                }

                // index holds the positions of a combination in increasing order. The loop ends
                // once the first position would pass MAX - a.
                while (index[0] != ItemsDictionary.MAX - a + 1)
                {
                    tempString = "";
                    for (int k = 0; k < a; k++)
                    {
                        tempString += (char)(97 + index[k]);
                    }
                    clusters.Add(tempString);

                    int position = a - 1;
                    // Finds the rightmost position that can still grow. Positions to its right are
                    // then reset to consecutive values.
                    while (index[position] > ItemsDictionary.MAX - (a - position) - 1)
                    {
                        position--;
                        if (position == -1)
                        {
                            break;
                        }
                    }
                    if (position == -1)
                    {
                        break;
                    }

                    index[position]++;
                    for (int k = position + 1; k < a; k++)
                        index[k] = index[k - 1] + 1;
                }
            }

            List<long> plausibleClusters = new List<long>();
            long tempLong = 0;
            foreach (string entry in clusters)
            {
                tempLong = 0;
                foreach (char temp in entry)
                {
                    // Letter 'a' becomes the highest digit. For example, with MAX = 4, "ac"
                    // becomes 1000 + 10 = 1010.
                    tempLong += pow(10, ItemsDictionary.MAX - (temp - 97) - 1);
                }
                plausibleClusters.Add(tempLong);
            }
            bool contains;
            bool found = false;
            List<long> contained_in = new List<long>();
            List<long> candidate_contained_in = new List<long>();
            List<long> all_clusters_that_contain_them = new List<long>();
            Int64 agreement_cluster = -1;
            Int64 cls;
            // Walks backward, so larger subsets are tried first and the first match is the largest
            // such cluster.
            for (int i = plausibleClusters.Count - 1; i >= 0; i--)
            {
                found = false;
                contained_in.Clear();
                candidate_contained_in.Clear();
                for (int j = 0; inputTrees[0].Tree[j] != -1; j++)
                {
                    cls = getIntersection(inputTrees[0].Tree[j], plausibleClusters[i]);
                    // Records the trace of each tree-0 cluster on the candidate when it is a
                    // proper part with at least 2 taxa.
                    if (cls != plausibleClusters[i])
                    if (getNumberOfOnes(cls) > 1)
                    {
                        contained_in.Add(cls);
                    }

                }
                found = false;
                for (int j = 1; j < inputTrees.Count; j++)
                {
                    candidate_contained_in.Clear();
                    for (int k = 0; inputTrees[j].Tree[k] != -1; k++)
                    {
                        cls = getIntersection(inputTrees[j].Tree[k], plausibleClusters[i]);
                        if (cls != plausibleClusters[i])
                        if (getNumberOfOnes(cls) > 1)
                        {
                            candidate_contained_in.Add(cls);
                        }
                    }
                    // A tree with no such parts cannot match, so this candidate is abandoned.
                    if (candidate_contained_in.Count == 0)
                    {
                        break;
                    }
                    contains = true;
                    // The sets are compared in both directions, so they must contain the same
                    // values. Order and repeats do not matter.
                    foreach (long temp in contained_in)
                    {
                        if (!candidate_contained_in.Contains((int)temp))
                        {
                            contains = false;
                            break;
                        }
                    }
                    if (contains == true)
                    {
                        foreach (long temp in candidate_contained_in)
                        {
                            if (!contained_in.Contains((int)temp))
                            {
                                contains = false;
                                break;
                            }
                        }
                        if (contains == false)
                            break;
                    }
                    else
                        break;
                    // found is set only when every tree after the first has matched. With a single
                    // input tree it stays false.
                    if (j == inputTrees.Count - 1)
                    {
                        found = true;
                    }
                }

                //at this point we know that a cluster at "i"'th index contained in all clusters at "0"th index of each tree
                //																	and is contained in all clusters of all trees
                //test it: is there (true or zero) in each index intersects the i'th cluster
                if (found)
                {
                    all_clusters_that_contain_them.Clear();
                    foreach (int temp in contained_in)
                    {
                        all_clusters_that_contain_them.Add((int)temp);
                    }
                    agreement_cluster = plausibleClusters[i];
                    break;
                }
            }

            // No candidate matched, so the result is the empty tree.
            if (agreement_cluster == -1)
            {
                long[] solution = new long[ItemsDictionary.MAX];
                solution[0] = -1;
                return solution;
            }
            List<long> pruned_taxa = new List<long>();
            for (int bite = 0; bite < ItemsDictionary.MAX; bite++)
            {
                if ((agreement_cluster / pow(10, bite)) % 10 == 0)
                {
                    pruned_taxa.Add(pow(10, bite));
                }
            }

            // Removes repeated parts so that each appears once in the output.
            for (int i = 0; i < contained_in.Count; i++)
            {
                for (int j = i + 1; j < contained_in.Count; j++)
                {
                    if (contained_in[i] == contained_in[j])
                    {
                        contained_in.RemoveAt(j);
                        j--;
                    }
                }
            }

            long candidateCluster = 0;
            int resultIndex = 0;
            List<long> result = new List<long>();
            int regraftedCluster = 0;

            //generate all combinations of "pruned_taxa" and then combine each with the contained clusters
            foreach (long temp in contained_in)
            {
                int currentCluster = (int)temp;

                regraftedCluster = currentCluster;
                // Tries each pruned taxon, one outside the candidate, listed above.
                foreach (long temp2 in pruned_taxa)
                {
                    int singleCluster = (int)temp2;
                    candidateCluster = currentCluster + singleCluster;

                    //test if a tree contains the clustser of form "candidateCluster"
                    contains = false;
                    for (int i = 0; i < inputTrees.Count; i++)
                    {
                        contains = false;
                        for (int j = 0; inputTrees[i].Tree[j] != -1; j++)
                        {
                            // The extended part must show up, restricted to the candidate plus
                            // that taxon, as a cluster in every tree.
                            if (candidateCluster == getIntersection(agreement_cluster + singleCluster, inputTrees[i].Tree[j]))
                            {
                                contains = true;
                                break;
                            }
                        }
                        if (!contains)
                            break;
                    }
                    if (contains)
                    {
                        regraftedCluster += singleCluster;
                    }
                }
                result.Add(regraftedCluster);
            }
            foreach (int temp2 in result)
            {
                pruneAndRegraphTree[resultIndex] = temp2;
                resultIndex++;
            }

            return pruneAndRegraphTree;
        }
        /// <summary>
        /// Counts the digits equal to 1, which is the number of taxa in a cluster.
        /// </summary>
        private static int getNumberOfOnes(long n)
        {
            int count = 0;
            for (int i = 0; i < ItemsDictionary.MAX; i++)
            {
                if ((n / pow(10, i)) % 10 == 1)
                {
                    count++;
                }
            }
            return count;
        }
        /// <summary>
        /// R* consensus. For every three taxa it keeps the rooted resolution that occurs in the
        /// most trees, and only if that count is unique and above 0. It then builds each cluster
        /// whose taxon pairs are all kept resolutions that keep all outside taxa away from the
        /// pair.
        /// </summary>
        public static long[] getRStar(List<TREE> inputTrees)
        {
            //limited to max = 9
            //will contain "a" b "b" c, where the last cluster is the symmetric difference between the first and the second one
            List<long[]> Rstar_families = new List<long[]>();
            for (int i = 0; i < ItemsDictionary.MAX; i++)
            {
                for (int j = i + 1; j < ItemsDictionary.MAX; j++)
                {
                    for (int k = j + 1; k < ItemsDictionary.MAX; k++)
                    {
                        // Each triple i<j<k adds three consecutive entries, one per resolution.
                        // Each entry is [the pair, the pair plus the third taxon].
                        Rstar_families.Add(new long[] { pow(10, i) + pow(10, j), pow(10, i) + pow(10, j) + pow(10, k) });
                        Rstar_families.Add(new long[] { pow(10, j) + pow(10, k), pow(10, j) + pow(10, k) + pow(10, i) });
                        Rstar_families.Add(new long[] { pow(10, k) + pow(10, i), pow(10, k) + pow(10, i) + pow(10, j) });
                    }
                }
            }

            int freq_index = 0;
            long[] frequency = new long[3];
            bool Yes;
            // Entries i, i+1 and i+2 are the three resolutions of one triple. After the removals
            // below, exactly one entry (the winner) or none remains, so the loop's i++ moves
            // straight to the next triple.
            for (int i = 0; i < Rstar_families.Count; i++)
            {
                frequency[0] = frequency[1] = frequency[2] = 0;
                for (int j = 0; j < 3; j++)
                {
                    foreach (TREE T in inputTrees)
                    {
                        foreach (int entry in T.Tree)
                        {
                            // A tree supports a resolution when its first cluster, in stored
                            // order, that separates the pair from the third taxon holds the pair.
                            // A cluster holding the third taxon with only part of the pair ends
                            // the search for that tree without support.
                            if (isSubsetOf(Rstar_families[i + j][0], entry) && !isSubsetOf(Rstar_families[i + j][1], entry))
                            {
                                frequency[j]++;
                                break;
                            }
                            else if (isSubsetOf(Rstar_families[i + j][1], entry) && !isSubsetOf(Rstar_families[i + j][0], entry))
                            {
                                break;
                            }
                        }
                    }
                }
                freq_index = 0;
                if (frequency[1] > frequency[freq_index])
                {
                    freq_index = 1;
                }
                if (frequency[2] > frequency[freq_index])
                {
                    freq_index = 2;
                }
                Yes = true;
                for (int x = 0; x < 3; x++)
                {
                    // A tie for the top count leaves the triple unresolved.
                    if (x != freq_index && frequency[freq_index] == frequency[x])
                        Yes = false;
                }
                if (frequency[freq_index] == 0 || !Yes)
                {
                    Rstar_families.RemoveAt(i);
                    Rstar_families.RemoveAt(i);
                    Rstar_families.RemoveAt(i);
                    i--;
                    continue;
                }
                // Removes the two losing entries so that the winner moves to index i.
                switch (freq_index)
                {
                    case 0:
                        Rstar_families.RemoveAt(i + 1);
                        Rstar_families.RemoveAt(i + 1);
                        break;

                    case 1:
                        Rstar_families.RemoveAt(i);
                        Rstar_families.RemoveAt(i + 1);
                        break;

                    case 2:
                        Rstar_families.RemoveAt(i);
                        Rstar_families.RemoveAt(i);
                        break;
                }
            }

            // No triple is resolved, so the result is the empty tree.
            if (Rstar_families.Count == 0)
            {
                return new long[] { -1 };
            }
//			generate list of logicaly compatible clusters from the left ones
            List<List<long>> logically_compatible = new List<List<long>>();
            // Groups resolutions by pair. Each list is [pair, third taxon, third taxon, ...], and
            // each third taxon is a single-digit cluster.
            foreach (long[] RstarPair in Rstar_families)
            {
                Yes = false;
                for (int j = 0; j < logically_compatible.Count; j++)
                {
                    if (logically_compatible[j][0] == RstarPair[0])
                    {
                        logically_compatible[j].Add(RstarPair[1] - RstarPair[0]);
                        Yes = true;
                        break;
                    }
                }
                if (!Yes)
                {
                    logically_compatible.Add(new List<long>());
                    logically_compatible[logically_compatible.Count - 1].Add(RstarPair[0]);
                    logically_compatible[logically_compatible.Count - 1].Add(RstarPair[1] - RstarPair[0]);
                }
            }
            List<string>[] permutations;
            // permutations[j] holds every j-letter subset in lexicographic order. They are
            // combinations, not orderings.
            generatePermutations(out permutations);

            List<string>[] combinations = new List<string>[ItemsDictionary.MAX + 1];
            for (int x = 0; x < combinations.Length; x++)
            {
                combinations[x] = new List<string>();
            }
            Console.WriteLine("\n\n");
            long cluster = 0;
            long remainder = 0;

            for (int j = 2; j < ItemsDictionary.MAX; j++)
            {
                foreach (string entry in permutations[j])
                {
                    cluster = 0;
                    foreach (char temp2 in entry)
                    {
                        // Same letter-to-digit mapping as elsewhere. For example, with MAX = 4,
                        // "ab" becomes 1100.
                        cluster += pow(10, ItemsDictionary.MAX - (temp2 - 97 + 1));
                    }
                    // A j-taxon set has each taxon in exactly j - 1 of its pairs. The sum of its
                    // pairs therefore equals (j - 1) × set only when every pair is a kept pair.
                    // For example, 3 taxa as 111: 110 + 101 + 011 = 222 = 2 × 111.
                    remainder = cluster * (j - 1);
                    foreach (List<long> temp2 in logically_compatible)
                    {
                        if (isSubsetOf(temp2[0], cluster))
                        {
                            remainder -= temp2[0];
                        }
                    }
                    if (remainder == 0)
                    {
                        combinations[j].Add(entry);
                    }
                }
            }
            //Finally, now combinations should hold the possible real completes.
            //For each complete, we recover its possible subsets.
            long[] completeClusters = new long[ItemsDictionary.MAX];
            int numOfCompleteClusters = 0;
            List<long> tmpSubsets = new List<long>();
            for (int j = 2; j < ItemsDictionary.MAX; j++)
            {
                foreach (string entry in combinations[j])
                {
                    cluster = 0;
                    foreach (char temp2 in entry)
                    {
                        cluster += pow(10, ItemsDictionary.MAX - (temp2 - 97 + 1));
                    }
                    tmpSubsets.Clear();
                    // Collects each taxon outside the cluster as a single-digit value.
                    for (int i = ItemsDictionary.MAX - 1; i >= 0; i--)
                    {
                        if ((cluster / pow(10, i)) % 10 == 0)
                        {
                            tmpSubsets.Add(pow(10, i));
                        }
                    }
                    bool found1 = true;
                    foreach (List<long> logically_compatiblepair in logically_compatible)
                    {
                        if (isSubsetOf(logically_compatiblepair[0], cluster))
                        {
                            foreach (int temp2 in tmpSubsets)
                            {
                                // Every pair inside the cluster must have each outside taxon
                                // listed as its third taxon. Otherwise the cluster is dropped.
                                if (!logically_compatiblepair.Contains((int)temp2))
                                {
                                    found1 = false;
                                    break;
                                }
                            }
                        }
                        if (!found1)
                        {
                            break;
                        }
                    }
                    if (found1)
                    {
                        for (int i = 0; i < numOfCompleteClusters; i++)
                        {
                            if (!areCompatible(cluster, completeClusters[i]))
                            {
                                // An incompatible pair only triggers a message box, and the
                                // cluster is still added. The UI pop-up blocks until it is
                                // dismissed.
                                System.Windows.Forms.MessageBox.Show("Incompatible Cluster was found:\ntmpCluster = " + cluster + "\ncompleteClusters[i] = " + completeClusters[i]);
                            }
                        }
                        completeClusters[numOfCompleteClusters] = cluster;
                        numOfCompleteClusters++;
                    }
                }
            }
            completeClusters[numOfCompleteClusters] = -1;
            return completeClusters;
        }
        /// <summary>
        /// Union of the loose and majority trees. Majority clusters are appended to the loose
        /// array's spare room, and the loose clusters keep their order first.
        /// </summary>
        public static long[] getLooseAndMajorityConsensusFunctionTree(List<TREE> inputTrees)
        {
            long[] outPutTree = FunctionalPropertyGenerators.getLooseConsensusConsensusFunctionTree(inputTrees);
            long[] majorityTree = FunctionalPropertyGenerators.getMajorityConsensusFunctionTree(inputTrees);
            bool found = false;
            int outPut_Tree_index = 0;
            while (outPutTree[outPut_Tree_index] != -1)
            {
                outPut_Tree_index++;
            }
            //add them to the output tree
            for (int majority_Tree_index = 0; majorityTree[majority_Tree_index] != -1; majority_Tree_index++)
            {
                found = true;
                for (int input_tree_index = 0; outPutTree[input_tree_index] != -1; input_tree_index++)
                {
                    if (majorityTree[majority_Tree_index] == outPutTree[input_tree_index])
                    {
                        found = false;
                        break;
                    }
                }
                if (found)
                {
                    outPutTree[outPut_Tree_index] = majorityTree[majority_Tree_index];
                    outPutTree[outPut_Tree_index + 1] = -1;//end with -1
                    outPut_Tree_index++;
                }
            }
            return outPutTree;
        }
        /// <summary>
        /// Fills permutations[k] with all k-letter subsets of the first MAX letters, letters
        /// ascending, using the same odometer scheme as getPruneAndRegraphTree.
        /// </summary>
        private static void generatePermutations(out List<string>[] permutations)
        {
            permutations = new List<string>[ItemsDictionary.MAX + 1];
            for (int x = 0; x < permutations.Length; x++)
            {
                permutations[x] = new List<string>();
            }
            string temp;
            long[] index = new long[ItemsDictionary.MAX];
            for (int a = 1; a <= ItemsDictionary.MAX; a++)
            {
                for (int k = 0; k < a; k++)
                {
                    index[k] = k;
                }

                while (index[0] != ItemsDictionary.MAX - a + 1)
                {
                    temp = "";
                    for (int k = 0; k < a; k++)
                    {
                        temp += (char)(97 + index[k]);
                    }
                    permutations[temp.Length].Add(temp);

                    int position = a - 1;
                    while (index[position] > ItemsDictionary.MAX - (a - position) - 1)
                    {
                        position--;
                        if (position == -1)
                        {
                            break;
                        }
                    }
                    if (position == -1)
                    {
                        break;
                    }
                    index[position]++;
                    for (int k = position + 1; k < a; k++)
                        index[k] = index[k - 1] + 1;
                }
            }
        }
        /// <summary>
        /// Keeps each candidate cluster that occurs in more trees than any single candidate
        /// incompatible with it does. For example, with 3 occurrences against a best rival of 2, it
        /// is kept. With 2 against 2, it is not.
        /// </summary>
        public static long[] getFrequencyDifferenceConsensusFunctionTree(List<TREE> inputTrees, long[] _SubsetsOfS)
        {
            int occur, occur2, false_occurrence;
            int index_last_cls_added_to_theTree = 0;
            long[] theTree = new long[ItemsDictionary.MAX];
            /*
             * for each cluster "S" in the "_SubsetsOfS" table check if it occurs in more trees in "T" than any
             * cluster that is incompatible with it
             * we add all the clusters which pass the test
             */
            for (int i = 0; _SubsetsOfS[i] != -1; i++)
            {
                occur = occur2 = false_occurrence = 0;
                for (int j = 0; j < inputTrees.Count; j++)
                {
                    for (int k = 0; inputTrees[j].Tree[k] != -1; k++)
                    {
                        if (_SubsetsOfS[i] == inputTrees[j].Tree[k])
                        {
                            occur++;
                            break;
                        }
                    }
                }
                // occur2 is the highest occurrence count among the incompatible candidates. It
                // stays 0 when there are none, so any cluster that occurs at all passes.
                for (int j = 0; _SubsetsOfS[j] != -1; j++)
                {
                    false_occurrence = 0;
                    if (!(areCompatible(_SubsetsOfS[i], _SubsetsOfS[j])))
                    {
                        for (int k = 0; k < inputTrees.Count; k++)
                        {
                            for (int l = 0; inputTrees[k].Tree[l] != -1; l++)
                            {
                                if (_SubsetsOfS[j] == inputTrees[k].Tree[l])
                                {
                                    false_occurrence++;
                                    break;
                                }
                            }
                        }
                        if (occur2 < false_occurrence)
                        occur2=false_occurrence;
                    }
                }
                if (occur > occur2)
                {
                    bool found = true;
                    for (int j = 0; j < index_last_cls_added_to_theTree; j++)
                    {
                        if (theTree[j] == _SubsetsOfS[i])
                        {
                            found = false;
                            break;
                        }
                    }
                    //the only way a cluster won't be added to the tree is when its already in the tree
                    if (found)
                    {
                        theTree[index_last_cls_added_to_theTree] = _SubsetsOfS[i];
                        index_last_cls_added_to_theTree++;
                    }
                }
            }
            theTree[index_last_cls_added_to_theTree] = -1;

            return theTree;
        }
        /// <summary>
        /// Same as getMedianConsensusFunction, but it scores each candidate by the input clusters
        /// it lacks. The star tree lacks them all, so it is not a candidate here.
        /// </summary>
        public static long[] getAsymmetricMedianConsensusFunction(List<TREE> inputTrees, List<long[]> allTrees)
        {
            int number_of_contradicted_trees = 0;
            for (int j = 0; j < inputTrees.Count; j++)
            {
                if (inputTrees[j].Tree[0] == -1)
                {
                    number_of_contradicted_trees++;
                }
            }
            if (number_of_contradicted_trees >= (inputTrees.Count + 1) / 2)
            {
                return (new long[] { -1 });
            }
            
            int cost;
            int opt_cost = int.MaxValue;
            int index_of_the_best_tree = -1;
            for (int i = 0; i < allTrees.Count; i++)
            {
                cost = 0;

                for (int j = 0; j < INPUT_TREES; j++)
                {
                    cost += asymmetricDelta(allTrees[i], inputTrees[j].Tree);
                }
                if (opt_cost > cost)
                {
                    opt_cost = cost;
                    index_of_the_best_tree = i;
                }
            }
            return allTrees[index_of_the_best_tree];
        }
        /// <summary>
        /// Integer power by repeated multiplication. A power below 1 gives 1. With base 10, the
        /// result fits a long only up to exponent 18, which bounds MAX.
        /// </summary>
        public static long pow(long b, long p)
        {
            long result = 1;
            for (; p >= 1; p--)
            {
                result *= b;
            }
            return result;
        }
        /// <summary>
        /// With 0/1 digits, a digit of the difference outside {0,1} can only appear when neither
        /// cluster contains the other. For example, 1110 - 0110 = 1000 passes, while 1100 - 0110 =
        /// 990 fails.
        /// </summary>
        public static bool areInclusive(long a, long b)
        {
            long x;
            if (a > b)
                x = a - b;
            else
                x = b - a;
            for (int digit = 0; digit < ItemsDictionary.MAX; digit++)
            {
                if ((x / pow(10, digit)) % 10 != 0 && (x / pow(10, digit)) % 10 != 1)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// The sum has a digit 2 only where both clusters hold a taxon. So all digits 0 or 1 means
        /// the clusters are disjoint. For example, 1100 + 0011 = 1111 passes.
        /// </summary>
        public static bool areExclusive(long a, long b)
        {
            long x = a + b;
            for (int digit = 0; digit < ItemsDictionary.MAX; digit++)
            {
                if ((x / pow(10, digit)) % 10 != 0 && (x / pow(10, digit)) % 10 != 1)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Two clusters are compatible when they are nested or disjoint.
        /// </summary>
        public static bool areCompatible(long a, long b)
        {
            if (areInclusive(a, b))
                return true;
            if (areExclusive(a, b))
                return true;
            return false;
        }
	    /// <summary>
	    /// The cluster is compatible with a tree only if it is compatible with every cluster in it.
	    /// An empty tree (just -1) is always compatible.
	    /// </summary>
	    public static bool areCompatibleWithTree(long cls, long[] T)//will test if the given cluster is compatible to the cluster of a give tree
	    {
		    for(int index = 0; T[index]!=-1;index++)
		    {
			    if (!areCompatible(cls, T[index]))//if there are two clusters that are incompatible then return false
				    return false;
		    }
		    return true;
	    }
        /// <summary>
        /// Shared taxa give digit 2 in the sum and lone taxa give digit 1. Taking 1 off every
        /// non-zero digit leaves only the shared ones. For example, 1100 + 0110 = 1210, which
        /// becomes 0100.
        /// </summary>
        public static long getIntersection(long a, long b)
        {
            long x = a + b;
            for (int j = 0; j < ItemsDictionary.MAX; j++)
            {
                long q = pow(10, j);
                if ((x / q) % 10 != 0)
                {
                    x -= q;
                }
            }
            return x;
        }
        /// <summary>
        /// True only for exactly one digit 1. Zero taxa returns false.
        /// </summary>
        public static bool isSingleton(long c)//tests if the given cluster is a singleton
        {
            for (int i = 0; i < ItemsDictionary.MAX; i++)
            {
                if ((c / pow(10, i)) % 10 == 1)
                {
                    for (int j = i + 1; j < ItemsDictionary.MAX; j++)
                    {
                        if ((c / pow(10, j)) % 10 == 1)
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
         /// Counts the clusters of T2 that are not in T1.
         /// </summary>
         private static int asymmetricDelta(long[] T1, long[] T2)
        {
            short cost = 0;
            bool found;
            for (int t2Index = 0; T2[t2Index] != -1; t2Index++)
            {
                found = true;
                for (int t1Index = 0; T1[t1Index] != -1; t1Index++)
                {
                    if (T1[t1Index] == T2[t2Index])
                    {
                        found = false;
                        break;
                    }
                }
                if (found)
                {
                    cost++;
                }
            }
            return cost;
        }
	    //i.e. Delta in the article
	    private static int delta(long[] T1, long[] T2)
	    {
		    // Symmetric difference size: |T1| + |T2| - 2 × shared. For example, 3 and 2 clusters
		    // with 1 shared give 3.
		    int cost = 0;
		    for(int t1Index = 0;  T1[t1Index] != -1; t1Index++)
		    {
			    cost++;
		    }
		    for(int t2Index = 0; T2[t2Index] != -1; t2Index++)
		    {
			    cost++;
		    }

		    for(int t1Index = 0; T1[t1Index] != -1; t1Index++)
		    {
			    for(int t2Index = 0; T2[t2Index] != -1; t2Index++)
			    {
				    if(T1[t1Index] == T2[t2Index])
				    {
					    cost -= 2;
					    break;
				    }
			    }
		    }
		    return cost;
	    }
        /// <summary>
        /// Nested, and cls1 is not larger, so cls1 is inside cls2. Equal clusters count as subsets.
        /// </summary>
        public static bool isSubsetOf(long cls1, long cls2)
        {
            return (areInclusive(cls1, cls2) && !(cls1 > cls2));
        }

        //This method returns the local consensus tree of a collection of (possibly incompatible phylogenetic) trees.
        public static long[] getLocalConsensusFunction(List<TREE> inputTrees, int theMAX)
        {
            // The static MAX is overwritten here and again in ProcessOneTree. The char translate
            // helpers depend on it, while the rest of the class uses ItemsDictionary.MAX.
            MAX = theMAX;
            //This list holds resolved triplets in all the input trees. At the end, it holds the resolved triplets common to all the input
            //trees, namely where the local consensus tree is compatible with.
            List<long[]> Triplets1 = new List<long[]>();
            //This list holds resolutions of triplets types I and III (in that order) of an input tree.
            List<long[]> Triplets2 = new List<long[]>();
            //This array holds the clusters of "S" after the construction process is complete. Each set of clusters that correspond to another is indexed with an alphabet,
            //and the clusters are the reverse. For example, if clusters 1, 5 and 100 are corresponding, then S[0] = {100}; S[1] = {1,5}. Thus, each set of clusters in 
            //a table is the reverse of its indexed alphabet.
            List<long>[] S = new List<long>[MAX];
            //The main loop of the algorithm. We iterate through all the input tree to find the common resolved triplets (the following description is for when the are just 3 input trees).
            //First the algorithm looks for the first input tree's triplets and put them in the list Triplets1. Then it looks for all the triple resolutions for the second input tree and
            //puts them also in the list Triplets1, however it omits all the triples in the second tree that are not in the first one. Finally, the same procedure is repeated
            //for the third input tree relative to Triplet1. In the end, the list Triplet1 holds all the resolved triplets common to all of the input trees.
            for (int i = 0; i < inputTrees.Count; i++)
            {
                // A fresh list per tree, so that each tree's triplets are taken alone before
                // intersecting.
                Triplets2 = new List<long[]>();
                extractTriplets(inputTrees[i], ref Triplets2);
                
                if (i == 0)
                {
                    for (int j = 0; j < Triplets2.Count; j++)
                    {
                        Triplets1.Add(Triplets2[j]);
                    }
                }
                else
                {
                    bool found;
                    for (int j = 0; j < Triplets1.Count; j++)
                    {
                        found = false;
                        for (int k = 0; k < Triplets2.Count; k++)
                        {
                            // Triplets match if they have the same outgroup and the same pair in
                            // either order.
                            if (Triplets1[j][0] == Triplets2[k][0] && Triplets1[j][1] == Triplets2[k][1] && Triplets1[j][2] == Triplets2[k][2])
                            {
                                found = true;
                                break;
                            }
                            else if (Triplets1[j][0] == Triplets2[k][1] && Triplets1[j][1] == Triplets2[k][0] && Triplets1[j][2] == Triplets2[k][2])
                            {
                                found = true;
                                break;
                            }
                        }
                        if (!found)
                        {
                            // Removes triplets missing from this tree. The j-- keeps the index on
                            // the next element after the shift.
                            Triplets1.RemoveAt(j);
                            j--;
                        }
                    }
                }
            }
            
            return ProcessOneTree(Triplets1, S, MAX);
        }

        //This method extracts all the resolved triplets out of the given tree
        private static void extractTriplets(TREE T, ref List<long[]> triplets)
        {
            //used later on to determine if the two non-common resolved clusters there exist a third cluster such that all of the clusters are compatible 
            //with each other and by their union they form S
            //If it does exist then the order of the three compatible clusters forms a resolved triplet,
            //else their position is irrelevant
            long desired = 0;
            // desired is the cluster of all taxa, used to find every taxon outside a cluster.
            for (int i = 0; i < ItemsDictionary.MAX; i++)
            {
                desired += pow(10, i);
            }

            for (int clusterIndex = 0; T.Tree[clusterIndex] != -1; clusterIndex++)//iterate through each cluster of the tree
            {
                for (int firstTaxon = ItemsDictionary.MAX - 1; firstTaxon >= 0; firstTaxon--)//iterate through entry clusterIndex
                {
                    if ((T.Tree[clusterIndex] / pow(10, firstTaxon)) % 10 == 1)
                    {//two table Do's with different comparator each
                        for (int secondTaxon = firstTaxon - 1; secondTaxon >= 0; secondTaxon--)//Do 1
                        {
                            if ((T.Tree[clusterIndex] / pow(10, secondTaxon)) % 10 == 1)
                            {
                                //Do 2
                                for (int otherClusterIndex = clusterIndex + 1; T.Tree[otherClusterIndex] != -1; otherClusterIndex++)
                                {
                                    for (int thirdTaxon = ItemsDictionary.MAX - 1; thirdTaxon >= 0; thirdTaxon--)
                                    {
                                        // Pairs inside this cluster, with a third taxon that is
                                        // outside it but in a later cluster, give the triplet:
                                        // pair, then outgroup.
                                        if ((T.Tree[clusterIndex] / pow(10, thirdTaxon)) % 10 != 1 && (T.Tree[otherClusterIndex] / pow(10, thirdTaxon)) % 10 == 1)
                                        {
                                            addTriplet(pow(10, firstTaxon), pow(10, secondTaxon), pow(10, thirdTaxon), ref triplets);
                                        }
                                    }
                                }
                                //Do 3
                                for (int outsideTaxon = ItemsDictionary.MAX - 1; outsideTaxon >= 0; outsideTaxon--)
                                {
                                    // Also pairs each in-cluster pair with every taxon outside the
                                    // cluster.
                                    if ((T.Tree[clusterIndex] / pow(10, outsideTaxon)) % 10 != 1 && (desired / pow(10, outsideTaxon)) % 10 == 1)
                                    {
                                        addTriplet(pow(10, firstTaxon), pow(10, secondTaxon), pow(10, outsideTaxon), ref triplets);
                                    }
                                }
                            }//End of Do 1
                        }
                    }
                }
            }
        }

        //This implements the "process_one_tree" method of the local consensus function.
        public static long[] ProcessOneTree(List<long[]> RTriplets, List<long>[] S, int theMAX)
        {
            // Repeats until a full pass removes no triplet. Each pass groups the pairs of the
            // remaining triplets into chains linked by shared taxa. Then it deletes triplets whose
            // pair sits in a group of more than two taxa that lacks their outgroup.
            MAX = theMAX;
            bool change = true;
            //This indice is also the number of local consensus tree's different clusters that are compatible with each other
            int numOfLocalConsensusTreeClusters_outerMostLoop = 0;
            List<string> LCCT_String = null;
            while (change)
            { 
                // S is rebuilt from scratch on every pass, and its length bounds the number of
                // groups to MAX.
                change = false;
                //Set all items in S to nothing.
                for (int group = 0; group < MAX; group++)
                {
                    S[group] = new List<long>();
                }
                List<long> currentGroup;

                //Now we build the incompatible table (of tables) to get all the clusters that are incompatible with each other. In the end, each table in S holds one set of clusters that are incompatible with each other.

                bool found;
                //Loop through all triplets
                foreach (long[] resolvable in RTriplets)
                {
                    if (numOfLocalConsensusTreeClusters_outerMostLoop == 0)
                    {
                        S[0].Add(resolvable[0]);
                        S[0].Add(resolvable[1]);
                        numOfLocalConsensusTreeClusters_outerMostLoop++;
                    }
                    else
                    {
                        found = false;
                        for (int group = 0; group < numOfLocalConsensusTreeClusters_outerMostLoop; group++)
                        { 
                            currentGroup = S[group];
                            // A pair that touches an existing group is merged into every group it
                            // touches, so one pair can join several groups.
                            if (currentGroup.Contains(resolvable[0]) || currentGroup.Contains(resolvable[1]))
                            {
                                if (!currentGroup.Contains(resolvable[0]))
                                {
                                    currentGroup.Add(resolvable[0]);
                                }
                                if (!currentGroup.Contains(resolvable[1]))
                                {
                                    currentGroup.Add(resolvable[1]);
                                }
                                found =  true;
                            }
                        }
                        if (!found)
                        {
                            numOfLocalConsensusTreeClusters_outerMostLoop++;
                            S[numOfLocalConsensusTreeClusters_outerMostLoop-1].Add(resolvable[0]);//Create a new entry in S (zero based index)
                            S[numOfLocalConsensusTreeClusters_outerMostLoop - 1].Add(resolvable[1]);
                        }
                    }
                }

                
                int cluster1;
                int cluster2;
                //After constructing the incompatible groups of clusters, check each group of them to see if there
                //are any two groups with at least one forbidden cluster in common. Consequently, see if you can get the union of those two groups.
                //This is what needs to be done, since the local consensus function might not necessarily be a phylogenetic tree. As long as these groups of clusters
                //form at least a path (that acts like a chain), we can unite two of those groups. For example, two groups can be unified if each one has 
                //x in them. At the end, if T = (a|c|de) and T* = (a|bc|de) then the result cluster of unified groups is bce or abe.
                //If at the end, that new group still contains all of the clusters of S, (i.e. the unified group contains Int(T,T*) then we found all
                //the local consensus tree's forbidden clusters and thus we finish the "loop zero" because we have found all the forbidden clusters of the local consensus.
                //If not, then we need to test every two groups (since some of them intersect with each other) until 
                //either we have unified all the groups into one group, or we cant unify any groups. Note that A || B => B || A, and hence we dont test two groups twice for unification.
                for (int i = 0; i < numOfLocalConsensusTreeClusters_outerMostLoop; i++)
                {
                    // Any two groups that share a taxon are merged into the earlier one, and the
                    // later one is emptied. After a merge the later groups are checked again, since
                    // the earlier group has grown.
                    for (int j = i + 1; j < numOfLocalConsensusTreeClusters_outerMostLoop; j++)
                    {
                        found = false;
                        foreach (long temp1 in S[i])
                        {
                            cluster1 = (int)temp1;
                            foreach (long temp2 in S[j])
                            {
                                cluster2 = (int)temp2;
                                if (cluster1 == cluster2)
                                {
                                    found = true;
                                    break;
                                }
                            }
                            if (found)
                            {
                                break;
                            }
                        }
                        //if found is true, then one of the clusters in S[i] is in one of the clusters of S[j] which means that 
                        //groups S[i] and S[j] are intersecting with each other.
                        if (found)
                        {
                            foreach (long temp1 in S[j])
                            {
                                cluster1 = (int)temp1;
                                if (!(S[i].Contains(cluster1)))
                                {
                                    S[i].Add(cluster1);
                                }
                            }
                            S[j] = new List<long>();
                            j = i;
                        }
                    }
                }
                
                //This is the last step in "Loop zero": Check to see if the result cluster of combiningted resolvable clusters still contains all
                //of the clusters of S. If yes, then we found all the forbidden clusters. Else, we need to remove some resolvable triplets, by looping 
                //through all the resolvable triplets to see find a triplet that has its clusters in the result cluster of S (the reason for why 
                //it will stay a subset of S will become evident in loop 2), and remove it from the list of resolvable triplets. Then reset the process
                //of finding forbidden clusters, but starting from looking at all the resolvable triplets at the end of loop 0.

                //Push all the empty lists to the end.
                for (int i = 0; i < numOfLocalConsensusTreeClusters_outerMostLoop; i++)
                {
                    // Moves the non-empty groups ahead of the empty ones. Then the count is
                    // trimmed so that only the non-empty groups remain counted.
                    if (S[i].Count == 0)
                    {
                        for (int j = i + 1; j < numOfLocalConsensusTreeClusters_outerMostLoop; j++)
                        {
                            if (S[j].Count > 0)
                            {
                                List<long> temp = S[i];
                                S[i] = S[j];
                                S[j] = temp;
                            }
                        }
                    }
                }
                if (numOfLocalConsensusTreeClusters_outerMostLoop != 0)
                    while (S[numOfLocalConsensusTreeClusters_outerMostLoop - 1].Count == 0)
                    {
                        numOfLocalConsensusTreeClusters_outerMostLoop--;
                        if (numOfLocalConsensusTreeClusters_outerMostLoop == 0)
                        {
                            break;
                        }
                    }

                //-------------------------------
                //create LCCT (i.e. local consensus tree)
                //-------------------------------
                if (LCCT_String != null)
                {
                    List<string> Set_of_Forbidden_or_Allowed_Clusters = new List<string>();

                    for (int j = 0; j < numOfLocalConsensusTreeClusters_outerMostLoop; j++)
                    {
                        int tempInt = 0;
                        foreach (int temp in S[j])
                        {
                            tempInt += temp;
                        }
                        Set_of_Forbidden_or_Allowed_Clusters.Add(NewickHandler.translate(tempInt));
                    }
                    //Check the forbidden clusters. Find a cluster in LCCT that is a subset of a forbidden cluster. If so, they hold the contradiction. Thus,
                    //the subset cluster in LCCT becomes the union of subset and superset clusters.
                    foreach (string temp in Set_of_Forbidden_or_Allowed_Clusters)
                    { 
                        if (temp != "")//ignore the empty forbidden cluster
                        {
                            for (int j = 0; j < LCCT_String.Count; j++)
                            {
                                if (NewickHandler.isSubsetOf(temp, LCCT_String[j]) && temp != LCCT_String[j])
                                {
                                    LCCT_String[j] = TREE.Replace(LCCT_String[j], temp);
                                }
                            }
                        }
                    }
                }
                //Finally, if the result cluster of combined resolvable clusters still contains all of the clusters of S, since we have already
                //allocted memory for LCCT_String, we take the general union of the forbidden and allowed clusters and populate LCCT_String with them. 
                //Note that we might not be factoring the allowed_ cluster since it can never be in any forbidden_clusters
               //in the case where they actually intesrecting. Thus a general union and a selected union (by contradiction) produces results
               //in which every cluster is part of a forbidden cluster will be the same.
                if (LCCT_String == null)
                {
                    LCCT_String = new List<string>();
                    for (int j = 0; j < numOfLocalConsensusTreeClusters_outerMostLoop; j++)
                    {
                        int tempInt = 0;
                        foreach (int temp in S[j])
                        {
                            tempInt += temp;
                        }
                        LCCT_String.Add(NewickHandler.translate(tempInt));
                    }
                }

                //Remove all unwanted triplets
                for (int i = 0; i < numOfLocalConsensusTreeClusters_outerMostLoop; i++)
                {
                    // Groups of one or two taxa never force a removal.
                    if (S[i].Count > 2)
                    {
                        for (int j = 0; j < S[i].Count; j++)
                        {
                            for (int k = 0; k < RTriplets.Count; k++)
                            {
                                if (S[i].Contains(RTriplets[k][0]) && S[i].Contains(RTriplets[k][1]) && !S[i].Contains(RTriplets[k][2]))
                                {
                                    // k-- keeps the index on the triplet that the removal shifts
                                    // into this place.
                                    RTriplets.RemoveAt(k);
                                    k--;
                                    change = true;
                                }
                            }
                        }
                    }
                }
            }

            // Translates each string cluster back to digit form. The result ends with -1, so there
            // is room for at most MAX - 1 clusters.
            long[] outputClusters = new long[ItemsDictionary.MAX];
            int numberOfOutputClusters = 0;
            foreach (string temp in LCCT_String)
            {
                // A nested cluster stands in brackets inside the cluster that holds it, as in
                // "(BC)D", and each bracketed part is a cluster of its own. A cluster bracketed
                // again on a later pass, as in "((BC))D", is taken once.
                for (int open = temp.IndexOf('('); open != -1; open = temp.IndexOf('(', open + 1))
                {
                    int close = open + 1;
                    for (int depth = 1; depth != 0; close++)
                        depth += temp[close] == '(' ? 1 : temp[close] == ')' ? -1 : 0;
                    long cluster = translate(temp.Substring(open, close - open));
                    if (Array.IndexOf(outputClusters, cluster, 0, numberOfOutputClusters) == -1)
                    {
                        outputClusters[numberOfOutputClusters] = cluster;
                        numberOfOutputClusters++;
                    }
                }
                outputClusters[numberOfOutputClusters] = translate(temp);
                numberOfOutputClusters++;
            }
            outputClusters[numberOfOutputClusters] = -1;
            return outputClusters;
        }

        private static void addTriplet(char p1a, char p1b, char p2, ref List<long[]> Triplets)
        {
            int bite1 = p1a - 97;
            int bite2 = p1b - 97;
            int bite3 = p2 - 97;
            // Converts letters from 'a' on to one-digit clusters using the static MAX.
            Triplets.Add(new long[] { pow(10, MAX-bite1), pow(10, MAX-bite2), pow(10, MAX-bite3) });
        }
        /// <summary>
        /// Adds the triplet unless it is already present, with the pair in either order. The
        /// outgroup must match.
        /// </summary>
        private static void addTriplet(long p1a, long p1b, long p2, ref List<long[]> Triplets)
        {
            bool found = false;
            for (int j = 0; j < Triplets.Count; j++)
            {
                if ((Triplets[j][0] == p1a && Triplets[j][1] == p1b && Triplets[j][2] == p2))
                {
                    found = true;
                    break;
                }
                if (Triplets[j][0] == p1b && Triplets[j][1] == p1a && Triplets[j][2] == p2)
                {
                    found = true;
                    break;
                }
            }
            if (!found)
            {
                Triplets.Add(new long[] { p1a, p1b, p2 });
            }
        }
        /// <summary>
        /// Maps a single-digit cluster back to its letter using the static MAX. For example, with
        /// MAX = 4, 1000 (d = 3) gives 'a' and 1 gives 'd'.
        /// </summary>
        private static char translate(int n)
        {
            int digit = 0;
            if (n != 0)
            {
                while (n != 1)
                {
                    n = n / 10;
                    digit = digit + 1;
                }
            }
            return (char)(97 + MAX - digit - 1);
        }
        /// <summary>
        /// String clusters here use capital letters, and 'A' is the highest digit. For example,
        /// with MAX = 4, "AC" gives 1010, and so does "(A)C", since brackets are passed over.
        /// </summary>
        private static long translate(string entry)
        {
            long tempLong = 0;
            foreach (char temp in entry)
            {
                if (temp != '(' && temp != ')')
                    tempLong += pow(10, ItemsDictionary.MAX - (temp - 65) - 1);
            }
            return tempLong;
        }
        /// <summary>
        /// Several methods read only this many input trees rather than inputTrees.Count, so the
        /// list must hold at least this many.
        /// </summary>
        public static int INPUT_TREES=3;
        private static int MAX = 4;
    }
}
