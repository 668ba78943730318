/*
 * Collects presentation items in insertion order in two parallel lists, presenters and their data,
 * so one index addresses both; callers read them back by looping from 0 to GetNumObjects() minus
 * one and calling GetObject.
 */
using System.Collections;
using System.Windows.Documents;

namespace GALVENO.Results {
    //klasa grupujaca obiekty dodane do prezentacji
    public class GlobalPresenterProvider {
        #region Ctors

        public GlobalPresenterProvider() {
        }
        #endregion

        #region AddObject, GetNumObjects, GetObject
        ArrayList listPrezenters = new ArrayList();
        ArrayList listPrezentedData = new ArrayList();

        public void AddObject(Section prezenterObj, object PrezentedData) {
            listPrezenters.Add(prezenterObj);
            listPrezentedData.Add(PrezentedData);
        }

        public int GetNumObjects() {
            return listPrezenters.Count;
        }
        /// <summary>
        /// An index outside 0 to count minus one makes ArrayList throw ArgumentOutOfRangeException.
        /// </summary>
        public void GetObject(int inx, ref object prezenterObj, ref object PrezentedData) {
            prezenterObj = listPrezenters[inx];
            PrezentedData = listPrezentedData[inx];
        }

        /// <summary>
        /// A picture takes a slot with null data so both lists keep equal length; adding Section,
        /// picture, Section gives data d0, null, d2.
        /// </summary>
        public void AddPicture(BlockUIContainer sceneContainer) {
            listPrezenters.Add(sceneContainer);
            listPrezentedData.Add(null);
        }
        #endregion
    }
}
