using CI.Services.Common;
using CI.StructModel.Structure;
using SyneLin.OpenModel;
using System;
using System.Collections.Generic;
using SyneLin.OpenModel.Result;
using PrideZa.Plugin;

namespace SyneLin.StucturalModelFromOpenModel
{
    public interface IIdeaOpenModelConverter
    {
        IList<IConnectionPoint> ConnectionDataUpdate(List<BIMItemId> items, IServiceInputParam serviceInputParam);

        /// <summary>
        /// serviceInputParam is passed by ref, so an implementation may replace the caller's
        /// instance; read it again after the call.
        /// </summary>
        bool Import(SyneLin.OpenModel.OpenModel ideaOpenModel, OpenModelResult ideaOpenModelResult, ref IServiceInputParam serviceInputParam, bool skipResults = false);

        /// <summary>
        /// The scope lasts until the returned object is disposed; wrap the calls it should cover in
        /// a using block.
        /// </summary>
        IDisposable ReuseLibraryItems();
        /// <summary>
        /// Wraps the Commit() calls that are normally called after each individual change 
        /// and only calls Commit during Dispose - only once after all pending changes are executed.
        /// </summary>
        IDisposable DeferCommits();

        IDisposable IndexDesignMembers();

        void ImportResults(OpenModelResult ideaOpenModelResult, IServiceInputParam serviceInputParam);

        ISubStructure SubStructureGenerator(List<BIMItemId> items, IServiceInputParam serviceInputParam, bool isStabilityProject);
    }
}
