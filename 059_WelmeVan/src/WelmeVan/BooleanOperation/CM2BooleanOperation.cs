/*
 * Works on a list of mesh cells in three ways. Cells that repeat the same three vertices get
 * merged boundary ids. Cells are grouped into connected pieces by shared vertices. Each piece
 * becomes a MeshDataCM2 with its kept cells, a parent id, a priority and the given error and
 * warning codes. All of these steps change the same Cell objects, and building the meshes
 * renumbers each cell's Id within its piece. Both constructors create a named IdeaLogger.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using PrideZa.Diagnostics;


namespace WelmeVan.BooleanOperation
{
    public class CM2BooleanOperation
    {
        #region private members

        private bool saveDebugInfo;
        private CM2Version version;
        private IIdeaLogger ideaLogger;
       #endregion
        /// <summary>
        /// Sets the CM2_5_4 default as the parameterless constructor does, then replaces it with
        /// the given version.
        /// </summary>
        public CM2BooleanOperation(CM2Version version)
        {
            this.saveDebugInfo = false;
            this.version = CM2Version.CM2_5_4;
            var ideaLoggerName = "welmeVan.BooleanOperationCM2";

            // Create IdeaLogger
            ideaLogger = IdeaDiagnostics.GetLogger(ideaLoggerName, LoggerCreationOptions.None);
            this.version = version;
        }
        public CM2BooleanOperation()
        {
            this.saveDebugInfo = false;
            this.version = CM2Version.CM2_5_4;
            var ideaLoggerName = "welmeVan.BooleanOperationCM2";

            // Create IdeaLogger
            ideaLogger = IdeaDiagnostics.GetLogger(ideaLoggerName, LoggerCreationOptions.None);
        }

        #region private methods
        /// <summary>
        /// Compares each unmerged cell's first three vertex indices, sorted, with every later
        /// cell's, so the same triangle listed in any vertex order matches. The source and all its
        /// matches get one new list holding the union of their BoundaryIds. Example: (1,2,3) with
        /// ids {4} and (3,1,2) with ids {7} both end up with 4 and 7, in HashSet order. A cell with
        /// no match keeps its list.
        /// </summary>
        private void UpdateBoundaryIds(ref IList<Cell> baseCells)
        {
            var cellProcessed = new Dictionary<int, bool>();
            for (int i = 0; i < baseCells.Count; ++i)
                cellProcessed.Add(i, false);

            for (int sourceID = 0; sourceID < baseCells.Count; ++sourceID)
            {
                var sourceCell = baseCells[sourceID];
                if (cellProcessed[sourceID] == false)
                {
                    var union = new HashSet<int>();
                    var boundaryIdsNew = new HashSet<int>();
                    var unionABCVertices = new List<int>();
                    unionABCVertices.Add(sourceCell.Vertices[0]);
                    unionABCVertices.Add(sourceCell.Vertices[1]);
                    unionABCVertices.Add(sourceCell.Vertices[2]);
                    unionABCVertices.Sort();

                    for (int idx = sourceID + 1; idx < baseCells.Count; ++idx)
                    {
                        var C = baseCells[idx];
                        var A = new List<int>();
                        A.Add(C.Vertices[0]);
                        A.Add(C.Vertices[1]);
                        A.Add(C.Vertices[2]);
                        A.Sort();

                        if (unionABCVertices[0] == A[0] && unionABCVertices[1] == A[1] && unionABCVertices[2] == A[2])
                        {
                            union.Add(sourceID);
                            union.Add(idx);
                            foreach(var id in baseCells[sourceID].BoundaryIds)
                                boundaryIdsNew.Add(id);
                            foreach (var id in baseCells[idx].BoundaryIds)
                                boundaryIdsNew.Add(id);
                        }
                    }

                    foreach (var id in union)
                    {
                        baseCells[id].BoundaryIds = new List<int>(boundaryIdsNew);
                        // Marking matched cells stops a later duplicate from starting its own
                        // pass, which would overwrite the merged list with a partial union.
                        cellProcessed[id] = true;
                    }
                }
            }
        }

        /// <summary>
        /// Depth-first fill: a cell joins a group when it shares at least one vertex index with a
        /// cell already in it, so corner contact is enough. Each cell ends up in exactly one group.
        /// Groups appear in the order of their first cell, and every pop rescans all cells.
        /// </summary>
        private IList<IList<Cell>> SplitMeshes(IList<Cell> baseCells, Dictionary<int, int> parentId_Priority)
        {
            var splitMeshes = new List<IList<Cell>>();
            var cellsProcessed = new HashSet<Cell>();

            foreach (var cell in baseCells)
            {
                if (cellsProcessed.Contains(cell) == false)
                {
                    var activeCell = cell;

                    var processedMesh = new List<Cell>();
                    Stack<Cell> stackI = new Stack<Cell>();

                    stackI.Push(cell);
                    while (stackI.Count > 0)
                    {
                        activeCell = stackI.Pop();

                        // A cell can be pushed more than once before it is popped, and this skip
                        // keeps it from being added twice.
                        if (cellsProcessed.Contains(activeCell))
                            continue;

                        cellsProcessed.Add(activeCell);
                        processedMesh.Add(activeCell);

                        foreach (var processingCell in baseCells)
                        {
                            if (cellsProcessed.Contains(processingCell))
                                continue;

                            if (SharesPointWith(activeCell, processingCell))
                            {
                                stackI.Push(processingCell);
                            }
                        }
                    }

                    splitMeshes.Add(processedMesh);
                }
            }

            return splitMeshes;
        }

        private List<MeshDataCM2> CreateManagedMeshesAndIdentifyCells(IList<IList<Cell>> splitMeshes, Dictionary<int, Vertice> vertices, Dictionary<int, int> parentId_Priority, int errorCode, int warningCode)
        {
            var managedMeshes = new List<MeshDataCM2>();

            foreach (var splitMesh in splitMeshes)
            {
                var id = -1;
                var parentId_Priorities = new Dictionary<int, int>();
                var managedcells = new List<Cell>();
                for (int i = 0; i < splitMesh.Count; ++i)
                {
                    // Replaces the cell's Id with its position in this group, and the local
                    // priority map uses the same key.
                    splitMesh[i].Id = (ulong)i;
                    parentId_Priorities[i] = splitMesh[i].ParentId;
                    // A cell with exactly one boundary id is always kept; otherwise it is kept
                    // only if its parent outranks or ties every other boundary id it has.
                    if (splitMesh[i].BoundaryIds.Count == 1)
                    {
                        managedcells.Add(splitMesh[i]);
                    }
                    else
                    {
                        if (IsParentIdHighPrior(splitMesh[i].ParentId, splitMesh[i].BoundaryIds, parentId_Priority))
                        {
                            managedcells.Add(splitMesh[i]);
                        }
                    }

                    // id keeps the ParentId shared by the cells so far and turns to -1 at the
                    // first difference, staying -1 after that; ParentIds 3,3,3 give 3, and 3,5,3
                    // give -1.
                    if (i == 0)
                    {
                        id = splitMesh[0].ParentId;
                    }
                    else if (id == -1 || id != splitMesh[i].ParentId)
                    {
                        id = -1;
                    }
                }

                var mesh = new MeshDataCM2(vertices, managedcells, parentId_Priorities);
                mesh.BaseCells = splitMesh;
                mesh.Id = id;
                mesh.ParentId_Priority = parentId_Priority;
                mesh.Priority = id != -1 ? mesh.ParentId_Priority[id] : -1;
                mesh.ErrorCodeBooleanOperation = errorCode;
                mesh.WarningCodeBooleanOperation = warningCode;
                managedMeshes.Add(mesh);
            }

            return managedMeshes;
        }

        /// <summary>
        /// Only vertex positions 0 to 2 are compared, and one common index is enough.
        /// </summary>
        private bool SharesPointWith(Cell cellA, Cell cellB)
        {
            HashSet<int> intersections = new HashSet<int>();
            intersections.Add(cellA[0]); intersections.Add(cellA[1]); intersections.Add(cellA[2]);

            HashSet<int> tmp = new HashSet<int>();
            tmp.Add(cellB[0]); tmp.Add(cellB[1]); tmp.Add(cellB[2]);

            intersections.IntersectWith(tmp);

            return intersections.Count > 0;
        }

        /// <summary>
        /// The result is false if any boundary id other than parentId has a higher priority than
        /// parentId. An empty list and ties give true. An id missing from the dictionary makes the
        /// indexer throw KeyNotFoundException. Example: parent 2 with priority 5 and id 7 with
        /// priority 6 gives false.
        /// </summary>
        private bool IsParentIdHighPrior(int parentId, IList<int> boundaryIds, Dictionary<int, int> parentIdPriorities)
        {
            bool ret = true;
            foreach (var condId in boundaryIds)
            {
                if (condId == parentId)
                    continue;

                ret &= parentIdPriorities[condId] <= parentIdPriorities[parentId];
            }
            return ret;
        }

        private unsafe void WriteDebugModel(sbyte* fileName, MeshDataCM2 mesh)
        {
        }
        #endregion
    }
}
