/*
 * Reads property sets from All.txt, builds closed property sets from them (each the intersection
 * of the file sets that contain a seed set), sorts these by size and links each to its direct
 * subsets and supersets. The constructor does all of this once, through initialize. After that,
 * getDistancesForChoices maps two letter strings onto stored sets and calls findDistances.
 * findDistances measures breadth-first link counts over parentsIndex and childrenIndex, plus a
 * set-difference count. Results go into five fields read through the properties, so each query
 * overwrites the previous one, and a query only has tables to work on after a load that succeeded.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using DocumentFormat.OpenXml.Wordprocessing;
using System.Security.Cryptography;
using System.Collections;
namespace DASACT
{
    /// <summary>
    /// Every set here is a 42-slot char array indexed by letter minus 'A': slot k holds 'A'+k when
    /// the item is present and a space (or '\0' in fresh arrays) when it is absent, so equality,
    /// subset and intersection tests are plain slot-by-slot scans.
    /// </summary>
    class ContextAdvisor
    {
        /// <summary>
        /// Row 0 of Concepts is kept as the blank set, so the count of stored sets starts at 1 and
        /// new closed sets are written from row 1 on; getDistance also uses this count as its
        /// marker for a side with no row left to expand.
        /// </summary>
        private int numberOfExistingRowsInConcept = 1;
        /// <summary>
        /// Number of distinct sets kept from the input file; only rows below this count are scanned
        /// for duplicates and used for closures.
        /// </summary>
        private int numberOfExistingRowsInContext;
        private const int numberOfAxiomaticProperties = 9;
        private const int numberOfFunctionalProperties = 17;
        /// <summary>
        /// Count of M's leading entries, 'A' through 'Z'; it equals the sum of the two constants
        /// above.
        /// </summary>
        private const int numberOfProperties = 26;
        /// <summary>
        /// Row capacity of Concepts and of the table of file sets; more distinct file lines, or
        /// more closed sets than this, index past the array end and throw IndexOutOfRangeException.
        /// </summary>
        private const int numberOfRowsForContext = 115000;
        /// <summary>
        /// Slot count of every set, covering the letters 'A' through 'j'; M uses slots 0 to 25 and
        /// 32 to 40, and the end marker startingIndexOfSize[maximumSize + 1] must also fit below
        /// 42.
        /// </summary>
        private const int numberOfColumnsForContext = 42;
        /// <summary>
        /// Row count of both link tables; they are indexed by Concepts row, so only rows below
        /// numberOfExistingRowsInConcept ever receive links.
        /// </summary>
        private const int numberOfParentsOrChildren = 115008;
        /// <summary>
        /// parentsIndex[i] lists, up to a -1 terminator, the rows whose sets are direct subsets of
        /// row i's set: contained in it with no stored set strictly between them.
        /// </summary>
        private int[][] parentsIndex;
        /// <summary>
        /// childrenIndex[i] lists, in the same -1 terminated form, the rows whose sets are direct
        /// supersets of row i's set.
        /// </summary>
        private int[][] childrenIndex;
        /// <summary>
        /// After sorting, startingIndexOfSize[s] is the first Concepts row holding s items, or -1
        /// when no set has that size, and the entry just after the largest size holds the row count
        /// as an end marker; example: rows of sizes 0, 1, 1, 3 give 0, 1, -1, 3, 4.
        /// </summary>
        private int[] startingIndexOfSize;
        /// <summary>
        /// Results of the most recent findDistances call, exposed through the read-only properties
        /// below.
        /// </summary>
        private int anyPathDistance;
        private int anyPathWithoutEndsDistance;
        private int infDistance;
        private int supDistance;
        private int deltaDistance;
        /// <summary>
        /// A is the closed set accepted most recently during the enumeration in initialize; it
        /// starts blank.
        /// </summary>
        char[] A = new char[numberOfColumnsForContext];
        char[] AuI = new char[numberOfColumnsForContext];
        /// <summary>
        /// Closure of AuI: the intersection of every file set containing all of AuI, or every M
        /// letter when no file set does.
        /// </summary>
        char[] AcI = new char[numberOfColumnsForContext];
        /// <summary>
        /// Item order for the enumeration: 'A'..'Z', then 'a'..'i', then spaces; letter codes rise
        /// along M, so M order and slot order agree.
        /// </summary>
        char[] M = new char[numberOfColumnsForContext];
        /// <summary>
        /// Prefix of M up to and including I, ended by '\0' so findIntersectionOfAandOneToI knows
        /// where to stop.
        /// </summary>
        char[] OneToI = new char[numberOfColumnsForContext];
        /// <summary>
        /// Closed sets in the order they were found, later sorted by size in place; the row arrays
        /// are created only inside initialize.
        /// </summary>
        char[][] Concepts = new char[numberOfRowsForContext][];
        public ContextAdvisor(out bool hasFailedToLoad)
        {
            // initialize runs exactly once: a true result ends the loop, and its only false result
            // comes with hasFailedToLoad set, which returns at once; callers must check
            // hasFailedToLoad before querying, since the tables are left unbuilt in that case.
            while (!initialize(out hasFailedToLoad))
            {
                if (hasFailedToLoad)
                    return;
            }
        }
        /// <summary>
        /// Places each character at slot code minus 'A', so letter order and repeats make no
        /// difference; each character must lie within the 42 slots, 'A' through 'j', or indexing
        /// throws. Example: "CA" puts 'A' in slot 0 and 'C' in slot 2.
        /// </summary>
        public void getDistancesForChoices(string choice1, string choice2)
        {
            char[] choice1Set = new char[numberOfColumnsForContext];
            char[] choice2Set = new char[numberOfColumnsForContext];

            // Every slot is blanked first so absent items read as spaces, which is the empty mark
            // isSubsetOf tests for.
            for (int i = 0; i < numberOfColumnsForContext; i++)
            {
                choice1Set[i] = ' ';
                choice2Set[i] = ' ';
            }
            for (int i = 0; i < choice1.Length; i++)
            {
                choice1Set[choice1[i] - 'A'] = choice1[i];
            }
            for (int i = 0; i < choice2.Length; i++)
            {
                choice2Set[choice2[i] - 'A'] = choice2[i];
            }
            findDistances(choice1Set, choice2Set);
        }
        /// <summary>
        /// Skips everything up to the first ':', then reads every second character, so items must
        /// be single letters separated by exactly one character; example: "x:A,C,F" fills slots 0,
        /// 2 and 5. A line without ':' runs the first loop off the end and throws, and slots not
        /// named keep whatever the caller put there.
        /// </summary>
        void convertStringToSetOfProperties(string _string, ref char[] outputLine)
        {
            int i = 0;
            for (i = 0; _string[i] != ':'; ++i);
            ++i;
            for (int j = i; j < _string.Length; j += 2)
            {
                outputLine[_string[j] - 'A'] = _string[j];
            }
        }
        /// <summary>
        /// Exact slot-by-slot equality, used to drop duplicate file lines and to find the row that
        /// holds a given set.
        /// </summary>
        bool compareTwoContext(char[] c1, char[] c2)
        {
            for (int i = 0; i < numberOfColumnsForContext; i++)
            {
                if (c1[i] != c2[i])
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Returns false at the first slot that is blank in _AcI but filled in _AuI, so it is true
        /// exactly when no such slot exists.
        /// </summary>
        bool compareAuIandAcI(char[] _AuI, char[] _AcI)
        {
            for (int i = 0; i < numberOfColumnsForContext; i++)
            {
                if (_AuI[i] != _AcI[i] && _AcI[i] == ' ')
                    return false;

            }
            return true;

        }
        /// <summary>
        /// Exchanges the contents slot by slot rather than the array references, so every variable
        /// holding either array sees the change; the ref modifiers do not alter which arrays are
        /// involved.
        /// </summary>
        void swapTwoContexts(ref char[] c1, ref char[] c2)
        {
            {
                char temp;
                for (int i = 0; i < numberOfColumnsForContext; i++)
                {
                    temp = c1[i];
                    c1[i] = c2[i];
                    c2[i] = temp;
                }
            }
        }
        private void printAContextEntry(char[] CEntry)
        {


        }
        /// <summary>
        /// Keeps a slot only where every row named by the first _numberOfPointers entries of
        /// _pointers agrees with row _pointers[0]; other slots become blank, and with zero or one
        /// pointer the result is a copy of row _pointers[0].
        /// </summary>
        void findIntersectionOf(char[][] _contexts, int[] _pointers, int _numberOfPointers, char[] _theIntersection)
        {
            {
                bool isItemCommon;
                for (int j = 0; j < numberOfColumnsForContext; j++)
                {
                    isItemCommon = true;
                    for (int i = 1; i < _numberOfPointers; i++)
                    {
                        if (_contexts[_pointers[0]][j] != _contexts[_pointers[i]][j])
                        { isItemCommon = false; break; }
                    }
                    if (isItemCommon)
                        _theIntersection[j] = _contexts[_pointers[0]][j];
                    else
                        _theIntersection[j] = ' ';
                }
            }
        }
        /// <summary>
        /// Copies A's slot for each letter listed in _OneToI up to its '\0' marker and leaves all
        /// other slots as the caller set them, which is why initialize blanks AuI first. Example: A
        /// = {A, C, D} and OneToI = A, B, C give {A, C}.
        /// </summary>
        void findIntersectionOfAandOneToI(char[] _A, char[] _OneToI, ref char[] _theIntersection)
        {
            for (int i = 0; _OneToI[i] != '\0'; i++)
            {
                _theIntersection[_OneToI[i] - 'A'] = _A[_OneToI[i] - 'A'];
            }

        }
        /// <summary>
        /// Keeps the slots where both sets agree and blanks the rest; the output may be c1 itself,
        /// as in initialize, because each slot is read before it is written.
        /// </summary>
        void findIntersectionOfTwoContextEntries(char[] c1, char[] c2, ref char[] _theIntersection)
        {
            for (int i = 0; i < numberOfColumnsForContext; i++)
            {
                if (c1[i] == c2[i])
                    _theIntersection[i] = c1[i];
                else
                    _theIntersection[i] = ' ';
            }
        }
        /// <summary>
        /// Compares item counts, with any non-space slot counted; equal sizes never compare as
        /// bigger, so neither the size sort nor the swap in findDistances exchanges two sets of the
        /// same size.
        /// </summary>
        bool isBiggerThan(char[] c1, char[] c2)
        {
            int size1 = 0, size2 = 0;
            for (int i = 0; i < numberOfColumnsForContext; i++)
            {
                if (c1[i] != ' ')
                    ++size1;
                if (c2[i] != ' ')
                    ++size2;
            }
            return size1 > size2;
        }
        /// <summary>
        /// Treats both space and '\0' as empty, so a freshly allocated array measures 0.
        /// </summary>
        int sizeOfConcept(char[] c)
        {
            int size = 0;
            for (int i = 0; i < numberOfColumnsForContext; i++)
                if (c[i] != ' ' && c[i] != '\0')
                    ++size;
            return size;
        }
        /// <summary>
        /// True when every filled slot of c1 is filled in c2; only filledness is checked, which
        /// suffices because slot k holds either 'A'+k or an empty mark. The blank set is a subset
        /// of every set, and each set is a subset of itself.
        /// </summary>
        bool isSubsetOf(char[] c1, char[] c2)
        {
            for (int i = 0; i < numberOfColumnsForContext; i++)
            {
                if (c1[i] != ' ' && c2[i] == ' ')
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Level-by-level search from two rows at once: column 0 holds hop counts from
        /// indexOfActiveNode1, column 1 those from indexOfActiveNode2, and callers must fill both
        /// with -1 first and pass the depth being assigned as activeDistance. Each round expands
        /// the current row of each side through its children and parents. The first neighbour
        /// already reached by the other side becomes theMeetingPointIndex, and its two columns then
        /// hold the hop counts of the two halves.
        /// </summary>
        void getDistance(ref int[][] distances
                         , int numberOfExistingRowsInConcept
                         , int indexOfActiveNode1, int indexOfActiveNode2
                         , int activeDistance
                         , int[][] childrenIndex
                         , int[][] parentsIndex
                         , ref int theMeetingPointIndex
                         , char[][] Concepts)
        {
            distances[indexOfActiveNode1][0] = 0;
            distances[indexOfActiveNode2][1] = 0;
            // Equal starts meet at once with no hops.
            if (indexOfActiveNode1 == indexOfActiveNode2)
            {

                theMeetingPointIndex = indexOfActiveNode1;
                return;
            }
            while (true)
            {
                bool foundThePath = false;
                // A side holding the marker value has nothing to expand this round.
                if (indexOfActiveNode1 != numberOfExistingRowsInConcept)
                {

                    for (int i = 0; childrenIndex[indexOfActiveNode1][i] != -1; i++)
                    {
                        if (distances[childrenIndex[indexOfActiveNode1][i]][0] == -1)
                        {
                            distances[childrenIndex[indexOfActiveNode1][i]][0] = activeDistance;
                            if (distances[childrenIndex[indexOfActiveNode1][i]][1] != -1)
                            {
                                theMeetingPointIndex = childrenIndex[indexOfActiveNode1][i];
                                foundThePath = true;
                                break;

                            }
                        }
                    }
                }
                if (foundThePath)
                    return;
                if (indexOfActiveNode1 != numberOfExistingRowsInConcept)
                {
                    for (int i = 0; parentsIndex[indexOfActiveNode1][i] != -1; i++)
                    {
                        if (distances[parentsIndex[indexOfActiveNode1][i]][0] == -1)
                        {
                            distances[parentsIndex[indexOfActiveNode1][i]][0] = activeDistance;
                            if (distances[parentsIndex[indexOfActiveNode1][i]][1] != -1)
                            {
                                theMeetingPointIndex = parentsIndex[indexOfActiveNode1][i];
                                foundThePath = true;
                                break;

                            }
                        }
                    }
                }
                if (foundThePath)
                    return;
                if (indexOfActiveNode2 != numberOfExistingRowsInConcept)
                {
                    for (int i = 0; childrenIndex[indexOfActiveNode2][i] != -1; i++)
                    {
                        if (distances[childrenIndex[indexOfActiveNode2][i]][1] == -1)
                        {
                            distances[childrenIndex[indexOfActiveNode2][i]][1] = activeDistance;
                            if (distances[childrenIndex[indexOfActiveNode2][i]][0] != -1)
                            {
                                theMeetingPointIndex = childrenIndex[indexOfActiveNode2][i];
                                foundThePath = true;
                                break;
                            }

                        }
                    }
                }
                if (foundThePath)
                    return;
                if (indexOfActiveNode2 != numberOfExistingRowsInConcept)
                {
                    for (int i = 0; parentsIndex[indexOfActiveNode2][i] != -1; i++)
                    {
                        if (distances[parentsIndex[indexOfActiveNode2][i]][1] == -1)
                        {
                            distances[parentsIndex[indexOfActiveNode2][i]][1] = activeDistance;
                            if (distances[parentsIndex[indexOfActiveNode2][i]][0] != -1)
                            {
                                theMeetingPointIndex = parentsIndex[indexOfActiveNode2][i];
                                foundThePath = true;
                                break;

                            }
                        }
                    }
                }
                if (foundThePath)
                    return;

                // foundThePath is reused from here on to mean that no further row at the previous
                // depth was found for a side, which switches that side to the marker.
                foundThePath = true;
                for (int i = indexOfActiveNode1 + 1; i < numberOfExistingRowsInConcept; ++i)
                {
                    if (activeDistance - 1 == distances[i][0])
                    {
                        indexOfActiveNode1 = i;
                        foundThePath = false;
                        break;
                    }
                }
                if (foundThePath)
                {
                    indexOfActiveNode1 = numberOfExistingRowsInConcept;
                }
                foundThePath = true;
                for (int i = indexOfActiveNode2 + 1; i < numberOfExistingRowsInConcept; ++i)
                {
                    if (activeDistance - 1 == distances[i][1])
                    {
                        indexOfActiveNode2 = i;
                        foundThePath = false;
                        break;
                    }
                }
                if (foundThePath)
                {
                    indexOfActiveNode2 = numberOfExistingRowsInConcept;
                }
                // Only when both sides are exhausted at this depth does the search move one level
                // deeper.
                if (indexOfActiveNode1 == numberOfExistingRowsInConcept)
                {
                    if (indexOfActiveNode2 == numberOfExistingRowsInConcept)
                    {

                        ++activeDistance;
                        // Past depth 42 the search returns without setting theMeetingPointIndex.
                        if (activeDistance > numberOfColumnsForContext)

                            return;
                        // Each side restarts from the highest-numbered row at the new previous
                        // depth; a side with no such row keeps the marker.
                        for (int i = 0; i < numberOfExistingRowsInConcept; i++)
                        {
                            if (distances[i][0] == activeDistance - 1)
                                indexOfActiveNode1 = i;
                        }
                        for (int i = 0; i < numberOfExistingRowsInConcept; i++)
                        {
                            if (distances[i][1] == activeDistance - 1)
                                indexOfActiveNode2 = i;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Shortest link count between the rows of the two chosen sets, with any route allowed.
        /// </summary>
        public int AnyPathDistance { get => anyPathDistance; }

        public int AnyPathWithoutEndsDistance { get => anyPathWithoutEndsDistance; }

        public int InfDistance { get => infDistance; }

        public int SupDistance { get => supDistance; }
        
        /// <summary>
        /// Number of items in exactly one of the two chosen sets.
        /// </summary>
        public int DeltaDistance { get => deltaDistance; }

        /// <summary>
        /// Reads the input file into distinct property rows. It then closes them into the full set
        /// of shared-property groups, sorts the groups by size, and links each group to its direct
        /// parents and children. It returns false only when the file is missing, and then sets
        /// hasFailedToLoad, so the constructor stops retrying.
        /// </summary>
        bool initialize(out bool hasFailedToLoad)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            hasFailedToLoad = false;
            string line;
            char[] TempContext = new char[numberOfColumnsForContext];
            bool flag;
            // Working table for the distinct file sets, with every slot blanked so unused rows
            // read as empty; it is dropped once the closed sets are built.
            char[][] contextRows = new char[numberOfRowsForContext][];
            for (int i = 0; i < numberOfRowsForContext; i++)
            {
                contextRows[i] = new char[numberOfColumnsForContext];
            }
            for (int i = 0; i < numberOfRowsForContext; i++)
            {
                for (int j = 0; j < numberOfColumnsForContext; j++)
                {
                    contextRows[i][j] = ' ';
                }
            }
            try
            {
                // All.txt is opened relative to the current directory, and only
                // FileNotFoundException is caught here, so other I/O errors and a malformed line
                // propagate out of the constructor.
                StreamReader sr1 = new StreamReader("All.txt");
                while ((line = sr1.ReadLine()) != null)
                {
                    flag = true;
                    // TempContext is blanked before each line because
                    // convertStringToSetOfProperties writes only the slots it reads.
                    for (int j = 0; j < numberOfColumnsForContext; ++j)
                    {
                        TempContext[j] = ' ';
                    }
                    convertStringToSetOfProperties(line, ref TempContext);
                    // Linear scan over the rows kept so far; a line naming the same items in any
                    // order leaves flag false and is dropped. For example, "p:A,B" after "q:B,A"
                    // adds nothing.
                    for (int j = 0; j < numberOfExistingRowsInContext; j++)
                    {
                        if (compareTwoContext(TempContext, contextRows[j]))
                        {
                            flag = false;
                            break;
                        }
                    }
                    if (flag)
                    {
                        // The new set goes into the next free row, so rows fill in file order with
                        // no gaps.
                        swapTwoContexts(ref TempContext, ref contextRows[numberOfExistingRowsInContext]);
                        ++numberOfExistingRowsInContext;
                    }
                }
                sr1.Close();
            }
            catch (FileNotFoundException e)
            {
                MessageBox.Show(e.Message, "File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
                hasFailedToLoad = true;
                return false;
            }
            // The Concepts rows are only created here, so no query may run before initialize has
            // succeeded.
            for (int i = 0; i < numberOfRowsForContext; i++)
            {
                Concepts[i] = new char[numberOfColumnsForContext];
            }
            // Builds M as 'A'..'Z' in entries 0 to 25, 'a'..'i' in entries 26 to 34, and spaces
            // after them. The middle branch covers i = 32 to 40 and writes 'A'+i six entries back:
            // i = 32 puts 'a' into M[26] and blanks M[32], and i = 38 later puts 'g' into that
            // same M[32].
            for (int i = 0; i < numberOfColumnsForContext; ++i)
            {
                A[i] = ' '; AuI[i] = ' '; AcI[i] = ' '; OneToI[i] = ' ';
                if (i < numberOfProperties)
                    M[i] = (char)('A' + i);
                else if (i >= numberOfColumnsForContext - 10 && i < numberOfColumnsForContext - 1)
                {
                    M[i - 6] = (char)('A' + i);
                    M[i] = ' ';
                }
                else
                    M[i] = ' ';
                // Row 0 of Concepts stays the blank set.
                Concepts[0][i] = ' ';
            }

            char I = 'i', x = ' ';
            bool isCanonical = false;
            int cnt = 0;



            while (I != '@')
            {
                if (I == '`') I = 'Z';
                // Letters already in A are skipped, since adding them cannot give a new set.
                if (A[I - 'A'] != ' ')
                {
                    I--;
                    if (I == '`') I = 'Z';
                    continue;
                }
                //Create A_u_{j}
                int k = 0;
                // Copies M up to and including I; the space check is what stops at the end of M's
                // letters, because a space compares lower than every letter and would pass the <=
                // test.
                for (; M[k] <= I; k++)
                {
                    if (M[k] == ' ')
                        break;
                    OneToI[k] = M[k];
                }
                OneToI[k] = '\0';
                for (k = 0; k < numberOfColumnsForContext; k++)
                    AuI[k] = ' ';
                findIntersectionOfAandOneToI(A, OneToI, ref AuI);

                AuI[I - 'A'] = I;

                //Create A_c_{j}
                k = 0;
                // AcI restarts as every M letter, so if no file set contains AuI the closure is
                // the full set.
                for (; M[k] != ' '; k++)
                    AcI[M[k] - 'A'] = M[k];
                // Narrows AcI to the items shared by every file set that contains all of AuI.
                // Example: with AuI = {B}, the sets {A,B,C} and {B,C,D} give AcI = {B,C}, and a
                // set {A,C} is skipped.
                for (k = 0; k < numberOfExistingRowsInContext; k++)
                {
                    flag = true;
                    for (int j = 0; j < numberOfColumnsForContext; j++)
                    {
                        if (AuI[j] != ' ' && contextRows[k][j] != AuI[j])
                        {
                            flag = false;
                            break;
                        }
                    }
                    if (flag)
                    {
                        findIntersectionOfTwoContextEntries(AcI, contextRows[k], ref AcI);
                    }
                }
                //New Canonicalizing Phase
                x = ' ';
                // x becomes the first letter, in slot order, that the closure has and A lacks.
                for (int j = 0; j < numberOfColumnsForContext; j++)
                {
                    if (AcI[j] != ' ' && A[j] == ' ')
                    {
                        x = AcI[j];
                        break;
                    }
                }
                isCanonical = I == x;
                if (isCanonical)
                {
                    ++cnt;
                    // Restarting at the last letter makes the next accepted set the next one in
                    // enumeration order after the new A.
                    I = 'i';
                    for (int j = 0; j < numberOfColumnsForContext; j++)
                    {
                        A[j] = AcI[j];
                        // Each accepted set is stored once, in the order found, and also becomes A
                        // for the following passes.
                        Concepts[numberOfExistingRowsInConcept][j] = AcI[j];
                    }
                    ++numberOfExistingRowsInConcept;
                }
                else
                {
                    I--;
                    if (I == '`') I = 'Z';
                }
            }
            // The file table is no longer needed; dropping it and collecting frees at least 9.7 MB
            // of chars (115000 × 42 × 2 bytes) before the link tables are allocated.
            contextRows = null;
            GC.Collect();

            // Exchange sort that leaves Concepts in ascending item count by swapping row contents
            // whenever row j holds more items than row i. Example: sizes 2, 0, 1 become 0, 2, 1 at
            // i = 1 and 0, 1, 2 at i = 2. It makes n² comparisons of 42 slots each.
            for (int i = 0; i < numberOfExistingRowsInConcept; i++)
                for (int j = 0; j < numberOfExistingRowsInConcept; j++)
                {
                    if (isBiggerThan(Concepts[j], Concepts[i]))
                    {
                        swapTwoContexts(ref Concepts[j], ref Concepts[i]);
                    }
                }
            startingIndexOfSize = new int[numberOfColumnsForContext];
            int maximumSize = 0;
            for (int i = 0; i < numberOfColumnsForContext; i++)
            {
                startingIndexOfSize[i] = -1;
            }
            // Rows are sorted, so the first row met for each size is where that size starts, and
            // maximumSize ends as the size of the last and largest row.
            for (int i = 0; i < numberOfExistingRowsInConcept; ++i)
            {
                maximumSize = sizeOfConcept(Concepts[i]);
                if (startingIndexOfSize[maximumSize] == -1) startingIndexOfSize[maximumSize] = i;
            }
            // This end marker makes every search for the next used size stop at the row count;
            // maximumSize is at most the 35 letters of M, so the index fits.
            startingIndexOfSize[maximumSize + 1] = numberOfExistingRowsInConcept;
            // Both link tables get numberOfParentsOrChildren rows of 1000 ints, about 460 MB
            // apiece, whatever the number of sets found.
            parentsIndex = new int[numberOfParentsOrChildren][];
            childrenIndex = new int[numberOfParentsOrChildren][];
            for (int i = 0; i < numberOfParentsOrChildren; i++)
            {
                // Each row starts with room for 999 links plus the -1 terminator, and is doubled
                // when a link would fill it.
                parentsIndex[i] = new int[1000];
                childrenIndex[i] = new int[1000];
            }
            // Every link list starts empty, with -1 in entry 0.
            for (int i = 0; i < numberOfParentsOrChildren; ++i)
            {
                parentsIndex[i][0] = -1;
                childrenIndex[i][0] = -1;
            }
            // Direct subsets: each row of size j, from the largest size down to 1, is checked
            // against the rows of every smaller size, the largest smaller size first. A subset is
            // recorded only if it is not inside a parent already recorded. Earlier parents are at
            // least as large, and distinct sets of one size cannot contain each other, so only
            // maximal proper subsets are kept. Example: {A,B,C} gets only {A,B}, while {A,B} gets
            // {A} and {B}.
            for (int j = maximumSize; j > 0; j--)
            {
                if (startingIndexOfSize[j] != -1)
                    for (int y = j + 1; ; y++)
                    {
                        if (startingIndexOfSize[y] != -1)
                        {
                            for (int i = startingIndexOfSize[j]; i < startingIndexOfSize[y]; i++)
                            {
                                // cJ runs down to 0, so the blank row is considered as a subset of
                                // every set, and it is kept only for sets with no other subset.
                                for (int cJ = j - 1; cJ >= 0; cJ--)
                                {
                                    if (startingIndexOfSize[cJ] != -1)
                                        for (int cY = cJ + 1; ; cY++)
                                        {
                                            if (startingIndexOfSize[cY] != -1)
                                            {
                                                for (int cI = startingIndexOfSize[cJ]; cI < startingIndexOfSize[cY]; cI++)
                                                {
                                                    if (isSubsetOf(Concepts[cI], Concepts[i]))
                                                    {
                                                        flag = true;
                                                        int pCount = 0;
                                                        for (; parentsIndex[i][pCount] != -1; pCount++)
                                                        {
                                                            if (isSubsetOf(Concepts[cI], Concepts[parentsIndex[i][pCount]]))
                                                            {
                                                                flag = false;
                                                                break;
                                                            }
                                                        }
                                                        if (flag)
                                                        {
                                                            if (pCount + 1 == parentsIndex[i].Length)
                                                                Array.Resize(ref parentsIndex[i], 2 * parentsIndex[i].Length);
                                                            try
                                                            {
                                                                parentsIndex[i][pCount] = cI; parentsIndex[i][pCount + 1] = -1;
                                                            }
                                                            catch (Exception e)
                                                            {
                                                            }

                                                        }
                                                    }
                                                }
                                                break;
                                            }
                                        }
                                }
                            }
                            break;
                        }
                    }

            }
            //PHASE4: Calculating children index
            for (int j = 0; j < maximumSize; ++j)
            {
                if (startingIndexOfSize[j] != -1)
                    for (int y = j + 1; ; y++)
                    {
                        if (startingIndexOfSize[y] != -1)
                        {
                            for (int i = startingIndexOfSize[j]; i < startingIndexOfSize[y]; i++)
                            {
                                // cJ stops at maximumSize, whose search for a next used size ends
                                // at the end marker.
                                for (int cJ = j + 1; cJ <= maximumSize; cJ++)
                                {
                                    if (startingIndexOfSize[cJ] != -1)
                                        for (int cY = cJ + 1; ; cY++)
                                        {
                                            if (startingIndexOfSize[cY] != -1)
                                            {
                                                for (int cI = startingIndexOfSize[cJ]; cI < startingIndexOfSize[cY]; cI++)
                                                {
                                                    if (isSubsetOf(Concepts[i], Concepts[cI]))
                                                    {
                                                        flag = true;
                                                        int cCount = 0;
                                                        for (; childrenIndex[i][cCount] != -1; ++cCount)
                                                        {
                                                            if (isSubsetOf(Concepts[childrenIndex[i][cCount]], Concepts[cI]))
                                                            {
                                                                flag = false;
                                                                break;
                                                            }
                                                        }
                                                        if (flag)
                                                        {
                                                            if (cCount + 1 == childrenIndex[i].Length)
                                                                Array.Resize(ref childrenIndex[i], 2 * childrenIndex[i].Length);
                                                            try
                                                            {
                                                                childrenIndex[i][cCount] = cI;
                                                                childrenIndex[i][cCount + 1] = -1;
                                                            }
                                                            catch (Exception e)
                                                            {

                                                            }
                                                        }
                                                    }
                                                }
                                                break;
                                            }
                                        }
                                }
                            }
                            break;
                        }
                    }
            }
            return true;
        }
        int max(int a, int b)
        {
            if (a > b)
                return a;
            else
                return b;
        }
        /// <summary>
        /// Builds a 42-character string of all slots, spaces included, so two sets are equal
        /// exactly when their strings are.
        /// </summary>
        string contextToString(char[] c)
        {
            string temp = "";
            for (int i = 0; i < numberOfColumnsForContext; i++)
            {
                temp += c[i];
            }
            return temp;
        }
        /// <summary>
        /// Expects both choices in slot form, as built by getDistancesForChoices. It maps each
        /// choice onto a stored set, then fills the five result fields: four link counts from
        /// getDistanceUsingQueuedBFS over one shared table, and deltaDistance from set sizes.
        /// </summary>
        void findDistances(char[] choice1, char[] choice2)
        {
            string choice1_String = "", choice2_String = "";
            char[] ch1 = new char[numberOfColumnsForContext];
            char[] ch2 = new char[numberOfColumnsForContext];

            int IndexOfSupConcept = -1,
                IndexOfInfConcept = -1,
                IndexOfChoice1Concept = -1,
                IndexOfChoice2Concept = -1;

            // Concepts is sorted by size, so the first row containing choice1 is a smallest stored
            // set holding all its items. Example: choice {B} with rows {A}, {B,C}, {A,B,C} picks
            // {B,C}.
            for (int i = 0; i < numberOfExistingRowsInConcept; i++)
            {
                if (isSubsetOf(choice1, Concepts[i]))
                {
                    printAContextEntry(Concepts[i]);
                    for (int j = 0; j < numberOfColumnsForContext; j++)
                    {
                        ch1[j] = Concepts[i][j];
                    }
                    IndexOfChoice1Concept = i;
                    break;
                }
            }
            for (int i = 0; i < numberOfExistingRowsInConcept; i++)
            {
                if (isSubsetOf(choice2, Concepts[i]))
                {
                    printAContextEntry(Concepts[i]);
                    for (int j = 0; j < numberOfColumnsForContext; j++)
                    {
                        ch2[j] = Concepts[i][j];
                    }
                    IndexOfChoice2Concept = i;
                    break;
                }
            }

            for (int i = 0; i < ch1.Length; i++)
            {
                choice1_String += ch1[i];
            }


            for (int i = 0; i < ch2.Length; i++)
            {
                choice2_String += ch2[i];
            }

            char[] The_LUB = new char[numberOfColumnsForContext];
            // After this content swap, ch1 holds a set with no more items than ch2.
            if (this.isBiggerThan(ch1, ch2))
            {
                this.swapTwoContexts(ref ch1, ref ch2);
            }
            // When ch1 lies inside ch2, both bounds come from the recorded choice indexes instead
            // of a scan.
            if (this.isSubsetOf(ch1, ch2))
            {
                for (int i = 0; i < numberOfAxiomaticProperties; i++)
                    The_LUB[i] = ch2[i];
                IndexOfInfConcept = IndexOfChoice1Concept;
            }
            else
            {
                // A common superset holds at least as many items as ch2, so the scan starts at
                // ch2's size block and climbs, and the first row containing both is a smallest
                // common superset. Example: for {A,B} and {A,C}, it passes the size-2 rows {A,B}
                // and {A,C} and stops at {A,B,C}.
                for (int i = this.startingIndexOfSize[this.sizeOfConcept(ch2)]; i < numberOfExistingRowsInConcept; ++i)
                {
                    if (this.isSubsetOf(ch1, this.Concepts[i]) && this.isSubsetOf(ch2, this.Concepts[i]))
                    {
                        IndexOfInfConcept = i;
                        break;
                    }
                }
            }
            if (this.isSubsetOf(ch1, ch2))
            {
                IndexOfSupConcept = IndexOfChoice2Concept;
            }
            else
            {
                // A common subset cannot be larger than ch2, so rows from ch2's size onward are
                // skipped. The scan runs down from there, so the first hit is the largest common
                // subset.
                for (int i = this.startingIndexOfSize[this.sizeOfConcept(ch2)] - 1; i >= 0; --i)
                {
                    if (this.isSubsetOf(this.Concepts[i], ch1) && this.isSubsetOf(this.Concepts[i], ch2))
                    {
                        IndexOfSupConcept = i;
                        break;
                    }
                }
            }

             // One two-column table is shared by all four searches; inside
             // getDistanceUsingQueuedBFS, column 0 takes hop counts and column 1 side tags.
             int[][] distances = new int[numberOfExistingRowsInConcept][];
             for (int i = 0; i < numberOfExistingRowsInConcept; i++)
             {
              distances[i] = new int[2];
             }
            anyPathDistance = 0;
             anyPathWithoutEndsDistance = 0;
            infDistance = 0;
            supDistance = 0;
            char[] theIntersection = new char[numberOfColumnsForContext];
            int startingIndex1 = -1;
            int startingIndex2 = -1;
            // These lookups run after the swap, so startingIndex1 is the row of the smaller set;
            // the two rows are the start points of the searches.
            for (int i = 0; i < numberOfExistingRowsInConcept; i++)
            {
                if (compareTwoContext(ch1, this.Concepts[i]))
                {
                    startingIndex1 = i;
                    break;
                }
            }
            for (int i = 0; i < numberOfExistingRowsInConcept; i++)
            {
                if (compareTwoContext(ch2, this.Concepts[i]))
                {
                    startingIndex2 = i;
                    break;
                }
            }
            for (int options = 1,j; options <= 4; options++)
            {
                for (j = 0; j < numberOfExistingRowsInConcept; j++)
                {
                    distances[j][0]  = -1;
                    distances[j][1] = -1;
                }
                switch (options)
                {
                    case 1:
                        // Any route over direct-subset and direct-superset links.
                        anyPathDistance = getDistanceUsingQueuedBFS(distances, numberOfExistingRowsInConcept
                                                  , startingIndex1, startingIndex2
                                                  , this.childrenIndex
                                                  , this.parentsIndex, Concepts, false);
                        break;
                    case 2:
                        // Same search, but row 0 and the last row cannot be stepped onto.
                        anyPathWithoutEndsDistance = getDistanceUsingQueuedBFS(distances, numberOfExistingRowsInConcept
                                                  , startingIndex1, startingIndex2
                                                  , this.childrenIndex
                                                  , this.parentsIndex, Concepts, true);
                        break;
                    case 3:
                        // The inf measure is the path to the common superset plus the path back
                        // down from it. If IndexOfInfConcept stayed -1, both halves run on an
                        // invalid index.
                        infDistance = getDistanceUsingQueuedBFS(distances, numberOfExistingRowsInConcept
                                        , startingIndex1, IndexOfInfConcept, this.childrenIndex, this.parentsIndex, Concepts, false)
                                        + getDistanceUsingQueuedBFS(distances, numberOfExistingRowsInConcept, IndexOfInfConcept, startingIndex2,
                                            this.childrenIndex, this.parentsIndex, Concepts, false);
                        break;
                    case 4:
                        // The sup measure runs from the first row down or up to the largest common
                        // subset, then on to the second row.
                        supDistance = getDistanceUsingQueuedBFS(distances, numberOfExistingRowsInConcept
                                                , startingIndex1, IndexOfSupConcept, this.childrenIndex, this.parentsIndex, Concepts, false)
                                        + getDistanceUsingQueuedBFS(distances, numberOfExistingRowsInConcept, IndexOfSupConcept, startingIndex2,
                                            this.childrenIndex, this.parentsIndex, Concepts, false);
                        break;
                    default:
                        break;

                }

            }
            // deltaDistance counts items found in exactly one of the two sets. Example: {A,B,C}
            // and {B,C,D,E} share {B,C}, giving 3 − 2 + 4 − 2 = 3.
            findIntersectionOfTwoContextEntries(ch1, ch2, ref theIntersection);

            deltaDistance = this.sizeOfConcept(ch1) - this.sizeOfConcept(theIntersection)
                            + this.sizeOfConcept(ch2) - this.sizeOfConcept(theIntersection);

        }
        /// <summary>
        /// Marks both start rows at depth zero in their own columns; an index outside the table,
        /// such as -1, throws there and makes the method return 0.
        /// </summary>
        int getDistanceUsingBFS(ref int[][] distances
                , int numberOfExistingRowsInConcept
                , int indexOfActiveNode1, int indexOfActiveNode2
                , int activeDistance
                , int[][] childrenIndex
                , int[][] parentsIndex
                , ref int theMeetingPointIndex
                , char[][] Concepts
              )
        {
            try
            {
                distances[indexOfActiveNode1][0] = 0;
                distances[indexOfActiveNode2][1] = 0;
            }
            catch (Exception e)
            {   
                return 0;
            }
            int firstQueueElement = indexOfActiveNode1;
            int secondQueueElement = indexOfActiveNode2;
            int curConceptIndex = -1, oppConceptIndex = -1;

            int distLvl = 0;

            bool flag = false;
            bool flag1 = false;
            bool flag2 = false;
            bool flag3 = false;

            Stack fQ = new Stack();
            Stack <int> sQ = new Stack<int>();
            while (true)
            {
                // The first side's step returns a link count as soon as a neighbour already
                // carries a depth from the second side: that depth, plus the first row's own
                // depth, plus one for the link.
                if (flag1 == false)
                {
                    flag = true;
                    for (int i = 0; childrenIndex[firstQueueElement][i] != -1; i++)
                    {
                        if (distances[childrenIndex[firstQueueElement][i]][1] != -1)
                        {
                            return distances[childrenIndex[firstQueueElement][i]][1] + distances[firstQueueElement][0] + 1;
                        }
                        if (distances[childrenIndex[firstQueueElement][i]][0] == -1)
                        {
                            distances[childrenIndex[firstQueueElement][i]][0] = distances[firstQueueElement][0] + 1;
                            fQ.Push(childrenIndex[firstQueueElement][i]);
                            flag = true;
                        }
                    }
                    for (int i = 0; parentsIndex[firstQueueElement][i] != -1; i++)
                    {
                        if (distances[parentsIndex[firstQueueElement][i]][1] != -1)
                        {
                            return distances[parentsIndex[firstQueueElement][i]][1] + distances[firstQueueElement][0] + 1;
                        }
                        if (distances[parentsIndex[firstQueueElement][i]][0] == -1)
                        {
                            distances[parentsIndex[firstQueueElement][i]][0] = distances[firstQueueElement][0] + 1;
                            fQ.Push(parentsIndex[firstQueueElement][i]);
                        }
                        flag = true;
                    }
                    if (flag)
                        return -1;
                }
            
                if (!flag2)
                {
                    flag = true;
                    for (int i = 0; childrenIndex[secondQueueElement][i] != -1; i++)
                    {
                        if (distances[childrenIndex[secondQueueElement][i]][0] != -1)
                        {
                            return distances[childrenIndex[secondQueueElement][i]][0] + distances[secondQueueElement][1] + 1;
                        }
                        if (distances[childrenIndex[secondQueueElement][i]][1] == -1)
                        {
                            distances[childrenIndex[secondQueueElement][i]][1] = distances[secondQueueElement][1] + 1;
                            flag = true;
                        }
                    }
                    for (int i = 0; parentsIndex[secondQueueElement][i] != -1; i++)
                    {
                        if (distances[parentsIndex[secondQueueElement][i]][0] != -1)
                        {
                            return distances[parentsIndex[secondQueueElement][i]][0] + distances[secondQueueElement][1] + 1;
                        }
                        if (distances[parentsIndex[secondQueueElement][i]][1] == -1)
                        {
                            distances[parentsIndex[secondQueueElement][i]][1] = distances[secondQueueElement][1] + 1;
                        }
                        flag = true;
                    }
                    if (flag)
                        return -1;
                }
                if (distLvl != 0)
                {
                    flag3 = true;
                    for (int i = 0; parentsIndex[curConceptIndex][i] != -1; i++)
                    {
                        if (parentsIndex[curConceptIndex][i] == firstQueueElement)

                        {
                            if (parentsIndex[curConceptIndex][i + 1] != -1)
                            {
                                firstQueueElement = parentsIndex[curConceptIndex][i + 1];
                            }
                            else if (childrenIndex[curConceptIndex][0] != -1)
                            {
                                firstQueueElement = childrenIndex[curConceptIndex][0];
                            }
                            flag3 = false;
                            break;
                        }
                    }

                    if (flag3)
                    {
                        for (int i = 0; childrenIndex[curConceptIndex][i] != -1; i++)
                        {
                            if (childrenIndex[curConceptIndex][i] == firstQueueElement)
                            {
                                if (childrenIndex[curConceptIndex][i + 1] != -1)
                                {
                                    firstQueueElement = childrenIndex[curConceptIndex][i + 1];
                                    break;
                                }
                                flag1 = false;
                                break;
                            }
                        }
                    }

                }
                else
                {
                    curConceptIndex = firstQueueElement;
                    if (parentsIndex[firstQueueElement][0] != -1)
                        firstQueueElement = parentsIndex[firstQueueElement][0];
                    else firstQueueElement = childrenIndex[firstQueueElement][0];
                    flag1 = true;
                }
                if (distLvl != 0)
                {
                    flag3 = true;
                    for (int i = 0; parentsIndex[oppConceptIndex][i] != -1; i++)
                    {
                        if (parentsIndex[oppConceptIndex][i] == secondQueueElement)

                        {
                            if (parentsIndex[oppConceptIndex][i + 1] != -1)
                                secondQueueElement = parentsIndex[oppConceptIndex][i + 1];
                            else
                            {
                                if (childrenIndex[oppConceptIndex][0] != -1)
                                {
                                    secondQueueElement = childrenIndex[oppConceptIndex][0];
                                }
                            }
                            flag3 = false;
                            break;
                        }
                    }

                    if (flag3)
                    {
                        for (int i = 0; childrenIndex[oppConceptIndex][i] != -1; i++)
                        {
                            if (childrenIndex[oppConceptIndex][i] == secondQueueElement)
                            {
                                if (childrenIndex[oppConceptIndex][i + 1] != -1)
                                {
                                    secondQueueElement = childrenIndex[oppConceptIndex][i + 1];
                                    break;
                                }
                                flag2 = false;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    oppConceptIndex = secondQueueElement;
                    if (parentsIndex[secondQueueElement][0] != -1)
                        secondQueueElement = parentsIndex[secondQueueElement][0];
                    else secondQueueElement = childrenIndex[secondQueueElement][0];
                    flag2 = true;
                }
                if (flag1 == true)
                {
                    if (flag2 == true)
                    {
                        flag1 = false; flag2 = false;
                        ++distLvl;
                    }

                }
            }
        }
            
        /// <summary>
        /// Bidirectional breadth-first search over the combined parent and child links. Column 0 of
        /// distances holds the hop count from the side that reached a row first; column 1 tags
        /// which side reached it, 1 for the first start and 2 for the second, with -1 meaning not
        /// yet reached. The answer is the least sum of both hop counts plus one for the joining
        /// link. It returns -2 when either queue runs dry before the two sides meet.
        /// </summary>
        int getDistanceUsingQueuedBFS(int[][] distances, int numberOfExistingRowsInConcept, int indexOfActiveNode1, int indexOfActiveNode2,
            int[][] childrenIndex, int[][] parentsIndex, char[][] Concepts, bool areEndsExcluded = false)
        {
            // A row is no step away from itself.
            if (indexOfActiveNode1 == indexOfActiveNode2)
                return 0;
            // Each side has its own queue, seeded with its start row.
            Queue<int> BFS1 = new Queue<int>(); Queue<int> BFS2 = new Queue<int>();
            BFS1.Enqueue(indexOfActiveNode1);
            BFS2.Enqueue(indexOfActiveNode2);
            int activeNode_FromBFS1, activeNode_FromBFS2;
            // The reset makes the result independent of whatever the caller left in the shared
            // table.
            for (int i = 0; i < numberOfExistingRowsInConcept; i++)
            {
                distances[i][0] = -1; distances[i][1] = -1;
            }
            //1 -> First Node which may contain the starting concept,2  -> Second Node which may contain the target Concept
            distances[indexOfActiveNode1][0] = 0; distances[indexOfActiveNode1][1] = 1; 
            distances[indexOfActiveNode2][0] = 0; distances[indexOfActiveNode2][1] = 2;
            // The two sides take turns one row at a time. Each side's queue holds only rows it has
            // tagged itself, so checking for the other side's tag on a neighbour is enough to
            // detect that they have met. The sides may be at different depths then, so the search
            // goes on until the next rows of both sides are too far to give a shorter path.
            int shortest = int.MaxValue;
            // Ends when either queue is empty, or when the depths at the two queue fronts already
            // sum to at least the best meeting, because any later meeting costs that sum plus one.
            // Example: for adjacent starts, the first side finds the second start tagged 2 at
            // depth 0 and records 0 + 0 + 1 = 1; the fronts then sit at depths summing to 2, which
            // is not below 1, so the loop stops and returns 1.
            while (BFS1.Count != 0 && BFS2.Count != 0 && distances[BFS1.Peek()][0] + distances[BFS2.Peek()][0] < shortest)
            {
                activeNode_FromBFS1 = BFS1.Dequeue();
                // A neighbour not reached yet is tagged for this side and queued; one tagged by
                // the other side closes a route of both depths plus one; one tagged by this side
                // is ignored.
                for (int i = 0; childrenIndex[activeNode_FromBFS1][i] != -1; i++)
                {
                    // With ends excluded, neither side steps onto the last row, which holds the
                    // largest set, nor onto row 0, which holds the smallest.
                    if (!areEndsExcluded || childrenIndex[activeNode_FromBFS1][i] != numberOfExistingRowsInConcept - 1)
                    {
                        
                        if (distances[childrenIndex[activeNode_FromBFS1][i]][0] == -1)
                        {
                            distances[childrenIndex[activeNode_FromBFS1][i]][0] = 
                                distances[activeNode_FromBFS1][0] + 1;
                            distances[childrenIndex[activeNode_FromBFS1][i]][1] = 1;
                            BFS1.Enqueue(childrenIndex[activeNode_FromBFS1][i]);
                        }
                        else if (distances[childrenIndex[activeNode_FromBFS1][i]][1] == 2)                    
                          
                            shortest = Math.Min(shortest, distances[childrenIndex[activeNode_FromBFS1][i]][0]
                                    + distances[activeNode_FromBFS1][0] + 1); 
                    }
                   
                }
                for (int i = 0; parentsIndex[activeNode_FromBFS1][i] != -1; i++)
                {
                    if (!areEndsExcluded || parentsIndex[activeNode_FromBFS1][i] != 0)
                    {
                        if (distances[parentsIndex[activeNode_FromBFS1][i]][0] == -1)
                        {
                            distances[parentsIndex[activeNode_FromBFS1][i]][0] =
                                distances[activeNode_FromBFS1][0] + 1;
                            distances[parentsIndex[activeNode_FromBFS1][i]][1] = 1;
                            BFS1.Enqueue(parentsIndex[activeNode_FromBFS1][i]);
                        }
                        else if (distances[parentsIndex[activeNode_FromBFS1][i]][1] == 2)                        
                            shortest = Math.Min(shortest, distances[parentsIndex[activeNode_FromBFS1][i]][0]
                                + distances[activeNode_FromBFS1][0] + 1); 
                    }
                             
                        
                }
                // BFS2 was non-empty at the loop test and only this side removes from it, so this
                // Dequeue always has a row.
                activeNode_FromBFS2 = BFS2.Dequeue();
                for (int i = 0; childrenIndex[activeNode_FromBFS2][i] != -1; i++)
                {
                    if (areEndsExcluded && childrenIndex[activeNode_FromBFS2][i] == numberOfExistingRowsInConcept - 1)
                        continue;
                    if (distances[childrenIndex[activeNode_FromBFS2][i]][0] == -1)
                    {
                        distances[childrenIndex[activeNode_FromBFS2][i]][0] =
                            distances[activeNode_FromBFS2][0] + 1;
                        distances[childrenIndex[activeNode_FromBFS2][i]][1] = 2;
                        BFS2.Enqueue(childrenIndex[activeNode_FromBFS2][i]);
                    }
                    else if (distances[childrenIndex[activeNode_FromBFS2][i]][1] == 1)                  
                        shortest = Math.Min(shortest, distances[childrenIndex[activeNode_FromBFS2][i]][0]
                            + distances[activeNode_FromBFS2][0] + 1);                          
                }
                for (int i = 0; parentsIndex[activeNode_FromBFS2][i] != -1; i++)
                {
                    if (areEndsExcluded && parentsIndex[activeNode_FromBFS2][i] == 0)
                        continue;
                    if (distances[parentsIndex[activeNode_FromBFS2][i]][0] == -1)
                    {
                        distances[parentsIndex[activeNode_FromBFS2][i]][0] =
                            distances[activeNode_FromBFS2][0] + 1;
                        distances[parentsIndex[activeNode_FromBFS2][i]][1] = 2;
                        BFS2.Enqueue(parentsIndex[activeNode_FromBFS2][i]);
                    }
                    else if (distances[parentsIndex[activeNode_FromBFS2][i]][1] == 1)                     
                        shortest = Math.Min(shortest, distances[parentsIndex[activeNode_FromBFS2][i]][0]
                            + distances[activeNode_FromBFS2][0] + 1);  
                }
            }
            return shortest == int.MaxValue ? -2 : shortest;
        }
    }
}
