using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("jalneLio.Common.Hibernate.Tests")]
