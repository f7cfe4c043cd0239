/*
 * Queries over stored external programs. The highest revision is 0 when there are none, through
 * the nullable cast, and the bulk delete returns the number of rows removed.
 */
using System.Linq;
using jalneLio.Common.Hibernate.DAL;
using NHibernate;
using NHibernate.Linq;
using Quarimex.Pos.Domain.BO;

namespace Quarimex.Pos.Domain.DAL
{
	public class ExternalProgramRepository : Repository<ExternalProgram>
	{
		public long GetMaxRevision(ISession session)
		{
			return session.Query<ExternalProgram>().Max(p => (long?)p.Revision) ?? 0;
		}

		public int RemoveAll(ISession session)
		{
			return session.Query<ExternalProgram>().Delete();
		}
	}
}
