/*
 * Wraps a flection view entity for weighted selection. Formcode and Flection read and write
 * straight through to the wrapped entity. The IWeightable weighting grows the closer the entity's
 * lesson number is to the highest selected lesson.
 */
using Priderex.MemoduxPlus.BL;
using Priderex.MemoduxPlus.DB.EntityClasses;
using Priderex.MemoduxPlus.Tools;

namespace Priderex.MemoduxPlus.DB.Ludus
{
  internal class LudusWordlineFlectionBean : IWeightable
             {
               #region Field Declaration

               private VwVocableFlectionEntity m_oVwVocableFlectionEntity;

               #endregion Field Declaration

               #region Constructor

               public LudusWordlineFlectionBean( VwVocableFlectionEntity oVwVocableFlectionEntity )
               {
                 m_oVwVocableFlectionEntity = oVwVocableFlectionEntity;
               }

               #endregion Constructor

               #region Attributes

               public string Formcode
               {
                 get { return m_oVwVocableFlectionEntity.Formcode; }
                 set { m_oVwVocableFlectionEntity.Formcode = value; }
               }

               public string Flection
               {
                 get { return m_oVwVocableFlectionEntity.Flection; }
                 set { m_oVwVocableFlectionEntity.Flection = value; }
               }

               #endregion Attributes

               #region IWeightable Members

               double IWeightable.getWeighting()
               {
                 // The last entry of SelectedLectionnumbers is taken as the highest lesson, and an
                 // empty list throws ArgumentOutOfRangeException.
                 int    iMaxLectionnumber = DataContainer.Instance.SelectedLectionnumbers [ DataContainer.Instance.SelectedLectionnumbers.Count - 1 ];
                 double a                 = 0.0;
                 double b                 = 1.0;
                 double c                 = 0.0;
                 double x                 = 0.0;
                 double y                 = 0.0;

                 // Example: with highest lesson 10, a form from lesson 10 gives x = 10 / 1 = 10,
                 // and one from lesson 1 gives x = 10 / 10 = 1.
                 x = iMaxLectionnumber / (double)(iMaxLectionnumber - m_oVwVocableFlectionEntity.Lessonnumber + 1);
                 // With a = 0, b = 1 and c = 0, the quadratic reduces to y = x.
                 y = a + b * x + c * x * x;

                 return y;
               }

               #endregion IWeightable Members
             }
}
