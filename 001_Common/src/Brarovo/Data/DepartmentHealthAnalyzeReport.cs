using Brarovo.Framework.Data;

namespace Brarovo.Data
{
  /// <summary>
  /// Отчет о состоянии подразделения (для каждой точки продаж т.е. department)
  /// </summary>
  [DataClass("DepartmentHealthAnalyzeReport")]
  public class DepartmentHealthAnalyzeReport
  {
    /// <summary>
    /// Each flag is independent; the report holds no period or department itself, only these four
    /// answers.
    /// </summary>
    private bool isThereAutomaticClosedUnprocessedSalesDocumentsInPeriod;
    private bool isThereAutomaticClosedUnprocessedWriteoffDocumentsInPeriod;
    private bool isThereNegativeProductBalances;
    private bool saledModifierExists;

    /// <summary>
    /// Leaves every flag false, which gives HasWarnings false.
    /// </summary>
    protected DepartmentHealthAnalyzeReport()
    {
    }

    /// <summary>
    /// All four parameters are bool and taken in field order, so swapped arguments still compile
    /// and silently misreport.
    /// </summary>
    public DepartmentHealthAnalyzeReport(
      bool isThereAutomaticClosedUnprocessedSalesDocumentsInPeriod,
      bool isThereAutomaticClosedUnprocessedWriteoffDocumentsInPeriod,
      bool isThereNegativeProductBalances,
      bool saledModifierExists)
    {
      this.isThereAutomaticClosedUnprocessedSalesDocumentsInPeriod = isThereAutomaticClosedUnprocessedSalesDocumentsInPeriod;
      this.isThereAutomaticClosedUnprocessedWriteoffDocumentsInPeriod = isThereAutomaticClosedUnprocessedWriteoffDocumentsInPeriod;
      this.isThereNegativeProductBalances = isThereNegativeProductBalances;
      this.saledModifierExists = saledModifierExists;
    }

    /// <summary>
    /// Флаг, говорящий о том, был ли в эту точку продаж интеграцией сохранен чек, который реально не провелся на бэке. (Закрытое, компостированное и тд)
    /// </summary>
    public bool IsThereAutomaticClosedUnprocessedSalesDocumentsInPeriod
    {
      get { return isThereAutomaticClosedUnprocessedSalesDocumentsInPeriod; }
      set { isThereAutomaticClosedUnprocessedSalesDocumentsInPeriod = value; }
    }

    /// <summary>
    /// Флаг, говорящий о том, был ли в эту точку продаж интеграцией сохранен WriteoffDocument, не зарегистрированный в системе из-за проблем в контроллере.
    /// </summary>
    public bool IsThereAutomaticClosedUnprocessedWriteoffDocumentsInPeriod
    {
      get { return isThereAutomaticClosedUnprocessedWriteoffDocumentsInPeriod; }
      set { isThereAutomaticClosedUnprocessedWriteoffDocumentsInPeriod = value; }
    }

    /// <summary>
    /// Флаг, говорящий о том, есть ли в этой точке продаж хотя бы 1 продукт c отрицательными остатками
    /// </summary>
    public bool IsThereNegativeProductBalances
    {
      get { return isThereNegativeProductBalances; }
      set { isThereNegativeProductBalances = value; }
    }

    /// <summary>
    /// Флаг, говорящий о том, были ли проведены модификаторы как блюда в этой точке продаж
    /// </summary>
    public bool SaledModifierExists
    {
      get { return saledModifierExists; }
      set { saledModifierExists = value; }
    }

    /// <summary>
    /// Есть ли хоть какие-то проблемы за период по данному отчету.
    /// </summary>
    public bool HasWarnings
    {
      // Computed on every read from the four flags, so setter changes show at once. Any one flag
      // makes it true, e.g. only SaledModifierExists set gives true; a new flag raises no warning
      // until it is added to this OR.
      get { return IsThereAutomaticClosedUnprocessedSalesDocumentsInPeriod || IsThereAutomaticClosedUnprocessedWriteoffDocumentsInPeriod || IsThereNegativeProductBalances || SaledModifierExists; }
    }
  }
}
