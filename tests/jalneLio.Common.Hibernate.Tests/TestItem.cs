/*
 * Entity mapped to test_item with Id, Name and Revision, used as the sample type in
 * DataLayerTests. Revision comes from IChangeableRevision, and the tests check its values per
 * transaction.
 */
using jalneLio.Common.Domain.BO.DB;

namespace jalneLio.Common.Hibernate.Tests
{
    /// <summary>Test-only mapped entity (table test_item).</summary>
    public class TestItem : BaseEntity, IChangeableRevision
    {
        public virtual string Name { get; set; }

        public virtual long Revision { get; set; }

        /// <summary>
        /// The XML mapping is added to the configuration with AddXmlString. The 'assigned'
        /// generator means NHibernate does not create Id values itself.
        /// </summary>
        public const string Mapping = @"<hibernate-mapping xmlns='urn:nhibernate-mapping-2.2'>
  <class name='jalneLio.Common.Hibernate.Tests.TestItem, jalneLio.Common.Hibernate.Tests' table='test_item'>
    <id name='Id'><generator class='assigned'/></id>
    <property name='Name'/>
    <property name='Revision'/>
  </class>
</hibernate-mapping>";
    }
}
