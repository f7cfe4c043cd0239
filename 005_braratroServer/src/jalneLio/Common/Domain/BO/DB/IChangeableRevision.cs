namespace jalneLio.Common.Domain.BO.DB
{
    /// <summary>
    /// Сущность, которой интерсептор выставляет ревизию при каждом сохранении.
    /// </summary>
    public interface IChangeableRevision : IRevisionEntity
    {
        new long Revision { get; set; }
    }
}
