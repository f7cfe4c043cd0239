/*
 * Stores external programs in the POS database through the ExternalProgram repository, with each
 * method in its own transaction. Save adds programs whose ids are unknown and updates known ones,
 * then returns the highest stored revision.
 */
using jalneLio.Common.Domain.DAL;
using Quarimex.Pos.Contracts.Data;
using Quarimex.Pos.Domain;
using Quarimex.Pos.Domain.BO;

namespace midaRex.Pos.Common.Services
{
	/// <summary>
	/// External programs saved by the front, kept in the POS database with the revision of their save.
	/// </summary>
	public class ProgramsService : IProgramsService
	{
		private readonly ISessionManager sessionManager;

		public ProgramsService(ISessionManager sessionManager)
		{
			this.sessionManager = sessionManager;
		}

		public SaveProgramsResponse Save(SaveProgramsRequest request)
		{
			return sessionManager.CallTransacted(session =>
			{
				foreach (var program in request.Programs)
				{
					// A stored id has its data replaced, and an unknown id becomes a new row.
					var stored = Repositories.ExternalProgram.TryGetById(session, program.Id);
					if (stored == null)
					{
						Repositories.ExternalProgram.Add(session, new ExternalProgram { Id = program.Id, Data = program.Json });
					}
					else
					{
						stored.Data = program.Json;
						Repositories.ExternalProgram.Update(session, stored);
					}
				}
				// Flushing writes the changes before the revision query, so the query sees the
				// rows of this save.
				session.Flush();
				return new SaveProgramsResponse { Revision = Repositories.ExternalProgram.GetMaxRevision(session) };
			});
		}

		public DeleteProgramsResponse DeleteAllPrograms()
		{
			sessionManager.RunTransacted(session => Repositories.ExternalProgram.RemoveAll(session));
			return new DeleteProgramsResponse();
		}

		public GetProgramsMaxRevisionResponse GetMaxRevision()
		{
			return sessionManager.CallTransacted(session => new GetProgramsMaxRevisionResponse { MaxRevision = Repositories.ExternalProgram.GetMaxRevision(session) });
		}
	}
}
