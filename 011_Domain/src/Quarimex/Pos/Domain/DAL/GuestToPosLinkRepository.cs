using System.Linq;
using jalneLio.Common.Hibernate.DAL;
using NHibernate;
using Quarimex.Pos.Domain.BO;

namespace Quarimex.Pos.Domain.DAL
{
	public class GuestToPosLinkRepository : Repository<GuestToPosLink>
	{
		/// <summary>
		/// Links every guest known to this POS (the guests of its transactions) that is not linked yet.
		/// </summary>
		public void AddAllGuests(ISession session)
		{
			// Both lists are loaded whole, and the set difference is computed in memory.
			var linked = session.Query<GuestToPosLink>().Select(l => l.GuestId).ToList();
			// Distinct keeps a guest with several transactions from being linked more than once.
			var guests = session.Query<Transaction>().Where(t => t.GuestId != null).Select(t => t.GuestId.Value).Distinct().ToList();
			foreach (var guestId in guests.Except(linked))
			{
				Add(session, new GuestToPosLink { GuestId = guestId });
			}
		}
	}
}
