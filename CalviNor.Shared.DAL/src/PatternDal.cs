/*
 * Data access for Pattern entities; every operation is inherited from DALBase, bound to the
 * session scope passed to the constructor.
 */
using CalviNor.Shared.Domain;


namespace CalviNor.Shared.DAL
{
    public class PatternDal : PT.FrameworkIntegration.DAL.DALBase<CalviNor.Shared.Domain.Pattern>, IPatternDal
    {
        public PatternDal(PT.FrameworkIntegration.DAL.ISessionScope sc)
            : base(sc)
        {
        }
    }
}
