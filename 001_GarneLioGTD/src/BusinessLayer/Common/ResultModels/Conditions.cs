/*
 * Pairs one ConditionCriterias with a ConditionCollection, so there is one criterion text per
 * value name for all the conditions in the list rather than one per condition. Both parts are null
 * until assigned.
 */
namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
    public class Conditions
    {
        #region Private Members
        private ConditionCriterias _conditionCriterias;
        private ConditionCollection _conditionCollection;
        #endregion

        #region Properties
        public ConditionCriterias ConditionCriterias
        {
            get { return _conditionCriterias; }
            set { _conditionCriterias = value; }
        }

        public ConditionCollection ConditionCollection
        {
            get { return _conditionCollection; }
            set { _conditionCollection = value; }
        }
        #endregion
    }
}
