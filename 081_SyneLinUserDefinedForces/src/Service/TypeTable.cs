/*
 * Registers record types under their TypeIdent names: LoadCases maps to LoadCaseData and
 * UserForces to UserDefinedForcesDataItem.
 */
using SyneLin.Common;
using SyneLin.UserDefinedForces.Service.Data;
using SyneLin.UserDefinedForces.Client.Data;

namespace SyneLin.UserDefinedForces.Service
{
    public class TypeTable : WsDataRecorderTypeTable
    {
        /// <summary>
        /// A static constructor runs once, before the first instance or static use.
        /// </summary>
        static TypeTable() {
            RegistreType(TypeIdent.LoadCases.ToString(), typeof(LoadCaseData));
            RegistreType(TypeIdent.UserForces.ToString(), typeof(UserDefinedForcesDataItem));
        }

        public TypeTable()
        {
        }
    }
}
