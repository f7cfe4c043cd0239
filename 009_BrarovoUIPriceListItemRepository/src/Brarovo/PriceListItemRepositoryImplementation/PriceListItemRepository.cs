/*
 * Keeps a client-side cache of price-list items, indexed by department and product, that is filled
 * from the price-list update service and refreshed by a Windows Forms timer while a nomenclature
 * tab is open. Update checks the busy flags, chooses which departments and which revision and date
 * to request, and LoadDataFromServer calls the service synchronously or asynchronously.
 * SuccessfulCall passes the result to UpdateData, which clears or deletes entries and then adds
 * current prices into four dictionaries that are kept in step. IncludedInMenu and
 * GetPricesForCategory read the cache, letting scheduled documents and date ranges decide which
 * entries count and falling back to product defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Common;
using Brarovo.Data;
using Brarovo.Framework.Attributes.JetBrains;
using Brarovo.Framework.Common;
using Brarovo.Framework.UI.Common;
using Brarovo.UI.Common;

namespace Brarovo.PriceListItemRepositoryImplementation
{
	/// <summary>
	/// The public dictionaries have private setters but are live mutable collections, so a reader
	/// sees every change made by later updates.
	/// </summary>
	public class PriceListItemRepository : IPriceListItemRepository
	{
		private const string NomenclatureTabPrefix = "nomenclature";

		private const int DefaultAutoUpdateInterval = 300000; // 5 minutes

		private readonly Timer timer;
		/// <summary>
		/// Guards against overlapping non-forced updates; forced updates use IsInForceMode instead,
		/// and EndUpdate clears whichever flag matches its force argument.
		/// </summary>
		private bool isWorking;
		/// <summary>
		/// Departments already requested from the server. UpdateData sets it to null after an
		/// update with no department filter, meaning the whole cache is loaded; from then on Update
		/// skips the new-department logic and ClearAll always clears everything.
		/// </summary>
		private HashSet<DepartmentEntity> knownDepartments = new HashSet<DepartmentEntity>();

		public PriceListItemRepository()
		{
			isWorking = false;

			// -1 together with a null KnownDate matches the values Update sends when fullUpdate is
			// set.
			KnownRevision = -1;
			Indexes = new Dictionary<DepartmentEntity, Dictionary<Product, List<PriceListItemKey>>>();
			ItemsByKey = new Dictionary<PriceListItemKey, PriceListItemDto>();
			ItemsById = new Dictionary<Guid, PriceListItemDto>();
			KeysById = new Dictionary<Guid, PriceListItemKey>();
			ScheduleDocuments = new Dictionary<Guid, TreeMenuChangeDocumentHeaderDto>();

			// The timer starts inside the constructor, and UpdateInterval is virtual, so an
			// override runs before a derived class constructor body has executed.
			timer = new Timer { Interval = UpdateInterval };
			timer.Tick += timer_Tick;
			timer.Start();
		}

		public int KnownRevision { get; private set; }

		public DateTime? KnownDate { get; private set; }

		public bool IsInForceMode { get; private set; }

		/// <summary>
		/// Disabling stops only the automatic ticks; UpdateNow still loads data.
		/// </summary>
		public bool Enabled
		{
			get { return timer.Enabled; }
			set { timer.Enabled = value; }
		}

		/// <summary>
		/// Every item added through AddOrReplace goes into ItemsByKey, ItemsById, KeysById and
		/// Indexes; removals go through RemoveById, RemoveByDto or ClearAll so the four stay
		/// consistent.
		/// </summary>
		public Dictionary<PriceListItemKey, PriceListItemDto> ItemsByKey { get; private set; }
		public Dictionary<Guid, PriceListItemDto> ItemsById { get; private set; }
		public Dictionary<Guid, PriceListItemKey> KeysById { get; private set; }

		public Dictionary<DepartmentEntity, Dictionary<Product, List<PriceListItemKey>>> Indexes { get; private set; }

		public Dictionary<Guid, TreeMenuChangeDocumentHeaderDto> ScheduleDocuments { get; private set; }

		/// <summary>
		/// Compares the calendar date of the last applied target day with the machine's current
		/// date, not with the business day.
		/// </summary>
		public bool WasUpdatedToday => KnownDate != null && Equals(KnownDate.Value.Date, DateTime.Today);

		private bool ShouldUpdate
		{
			get
			{
				// Timer ticks do nothing unless the config flag is on and the current tab id
				// contains the nomenclature prefix.
				if (!Config.AutoUpdateNomenclature)
					return false;

				// можно включить AutoUpdateNomenclature, но нигде не использовать
				var tabId = TabManager.INSTANCE.GetCurrentTabId();
				return tabId is not null && tabId.Contains(NomenclatureTabPrefix);
			}
		}

		private static bool CanUpdate => ServerSession.IsConnected;

		protected virtual int UpdateInterval => CafeSetup.INSTANCE.NomenclatureUpdateInterval ?? DefaultAutoUpdateInterval;

		public event CacheDataUpdated<PriceListUpdateDto> Updated;

		public void UpdateNow(PriceListUpdateCallType callType = PriceListUpdateCallType.ASYNC)
		{
			UpdateNow(null, callType);
		}

		/// <summary>
		/// Forces an update. Only when it actually started is the timer restarted, which pushes the
		/// next automatic tick a full interval away; a refused start leaves the timer alone.
		/// </summary>
		public void UpdateNow(ICollection<DepartmentEntity> departments, PriceListUpdateCallType priceListUpdateCallType)
		{
			var updated = Update(departments, priceListUpdateCallType, true);
			if (!updated)
				return;

			if (Enabled)
			{
				timer.Stop();
				timer.Start();
			}
		}

		public bool Update(ICollection<DepartmentEntity> departments, PriceListUpdateCallType priceListUpdateCallType,
			bool force = false, bool fullUpdate = false, bool requestKnownDepartmentsAfter = false)
		{
			var canStart = CheckBeforeUpdate(force);
			if (!canStart)
				return false;

			// The business day comes from the requested departments; timer ticks pass null here.
			var businessDay = DateTimeUtils.GetBusinessDay(departments);
			HashSet<DepartmentEntity> departmentsHashSetForRequest = null;

			// A null department set means the whole cache is wanted: departmentsHashSetForRequest
			// stays null and UpdateData then forgets knownDepartments.
			if (departments != null)
			{

				//-- после перехода через бизнес-день / дата в кеше устаревает / необходимо полное обновление
				if (!fullUpdate && KnownDate != null && KnownDate != businessDay)
				{
					this.Update(knownDepartments, PriceListUpdateCallType.ASYNC, true);
					fullUpdate = true;
				}

				//-- обновление для новых подразделений
				if (knownDepartments != null)
				{
					// Example: known {A, B} and requested {B, C}. C is new, so only {C} is
					// requested as a full load, C joins knownDepartments, and
					// requestKnownDepartmentsAfter makes SuccessfulCall refresh all of {A, B, C}
					// afterwards.
					var departmentsWithoutReference = departments.Where(department => !knownDepartments.Contains(department)).ToHashSet();

					if (departmentsWithoutReference.Any())
					{
						knownDepartments.AddRange(departmentsWithoutReference);
						fullUpdate = true;

						departmentsHashSetForRequest = new HashSet<DepartmentEntity>(departmentsWithoutReference);
						requestKnownDepartmentsAfter = true;
					}
					else
					{
						// Nothing new was requested, so every known department is requested, not
						// only those passed in; the request set is the field itself.
						departmentsHashSetForRequest = knownDepartments;
					}
				}
			}

			try
			{
				// A full update sends revision -1 and no date; otherwise the last applied revision
				// and date are sent. The finally block releases the flag taken by
				// CheckBeforeUpdate even when the load throws.
				LoadDataFromServer(force, fullUpdate ? -1 : KnownRevision, fullUpdate ? null : KnownDate, businessDay, departmentsHashSetForRequest, requestKnownDepartmentsAfter, priceListUpdateCallType);
			}
			finally
			{
				EndUpdate(force);
			}

			return true;
		}

		public bool IncludedInMenu(Product product, DepartmentEntity department, bool considerScheduledDocuments, DateTime? date = null)
		{
			return IncludedInMenu(product, department, considerScheduledDocuments, out _, date);
		}

		public bool IncludedInMenu(Product product, DepartmentEntity department, bool considerScheduledDocuments, out bool isIncludedAndExcluded, DateTime? date = null)
		{
			isIncludedAndExcluded = false;

			// No cached entries for the department or product, so the product's own default
			// decides.
			if (!Indexes.ContainsKey(department))
				return product.DefaultIncludedInMenu;

			var byDepartment = Indexes[department];
			if (!byDepartment.ContainsKey(product))
				return product.DefaultIncludedInMenu;

			List<PriceListItemKey> priceListKeysForProduct;
			if (!considerScheduledDocuments)
			{
				// Without scheduled documents, keys tied to a schedule document are dropped and
				// only ordinary date-ranged entries are considered.
				priceListKeysForProduct = byDepartment[product].Where(map => !map.ScheduledDocumentId.HasValue).ToList();
			}
			else
			{
				priceListKeysForProduct = byDepartment[product];
			}

			var includedBySchedule = new HashSet<ProductSizeComboKey>();
			var notIncludedBySchedule = new HashSet<ProductSizeComboKey>();
			var included = new HashSet<ProductSizeComboKey>();
			var notIncluded = new HashSet<ProductSizeComboKey>();

			date ??= DateTimeUtils.GetBusinessDay(department.AsSequence());

			foreach (var priceKey in priceListKeysForProduct)
			{
				var priceList = ItemsByKey.GetOrDefault(priceKey);
				if (priceList == null)
					continue;

				if (priceKey.ScheduledDocumentId.HasValue)
				{
					var documentId = priceKey.ScheduledDocumentId.Value;
					// A scheduled entry counts only when its document is cached and the schedule
					// is active on the date; the entry's own DateFrom and DateTo are not checked
					// on this path.
					if (ScheduleDocuments.ContainsKey(documentId) && ScheduleDocuments[documentId].Schedule.IsActiveAt(date.Value))
					{
						if (priceList.Included)
							includedBySchedule.Add(priceKey.ProductSizeComboKey);
						else
							notIncludedBySchedule.Add(priceKey.ProductSizeComboKey);
					}

					continue;
				}


				// Ordinary entries count when the date lies inside their inclusive range.
				if (priceList.DateFrom <= date && date <= priceList.DateTo)
				{
					if (priceList.Included)
						included.Add(priceKey.ProductSizeComboKey);
					else
						notIncluded.Add(priceKey.ProductSizeComboKey);
				}
			}

			// The conflict flag is set only when one product size is both included and excluded
			// within the same group, scheduled or ordinary; a clash across the two groups does not
			// set it.
			if (includedBySchedule.Intersect(notIncludedBySchedule).Any() || included.Intersect(notIncluded).Any())
			{
				isIncludedAndExcluded = true;
			}

			// Any inclusion wins over exclusions. Example: size S included and size M excluded in
			// the active entries returns true.
			if (includedBySchedule.Any() || included.Any())
				return true;

			if (notIncludedBySchedule.Any() || notIncluded.Any())
				return false;

			return product.DefaultIncludedInMenu;
		}

		public Dictionary<ProductSizeComboKey, decimal> GetPricesForCategory(HashSet<ProductSizeComboKey> productSizeKeys, DepartmentEntity department,
			ClientPriceCategory category, DateTime date, PriceListUpdateCallType callType)
		{
			var prices = new Dictionary<ProductSizeComboKey, decimal>(productSizeKeys.Count);

			var localIndex = new Dictionary<DepartmentEntity, Dictionary<Product, List<PriceListItemKey>>>();
			var localItemsByKey = new Dictionary<PriceListItemKey, PriceListItemDto>();

			// For the cached day, a forced refresh of this department updates the shared cache,
			// which is then read. For any other date a one-off request fills local dictionaries
			// for that date instead.
			if (date.Date == KnownDate)
			{
				UpdateNow(new HashSet<DepartmentEntity> { department }, callType);
				localIndex = Indexes;
				localItemsByKey = ItemsByKey;
			}
			else
			{
				var businessDay = DateTimeUtils.GetBusinessDay(department.AsSequence(), date);
				var call = ServiceClientFactory.PriceListUpdateService.GetPriceListUpdate(-1, null, businessDay, false, new HashSet<DepartmentEntity> { department }, productSizeKeys.Select(sizeKey => sizeKey.Product).ToHashSet(), null);
				PriceListUpdateDto result = null;

				// SYNC calls the service directly and lets exceptions propagate; any other call
				// type goes through AsyncCallHelper and leaves result null when the call fails.
				if (callType == PriceListUpdateCallType.SYNC)
				{
					result = call.CallSync();
				}
				else
				{
					var asyncCallHelper = new AsyncCallHelper<PriceListUpdateDto>();
					if (asyncCallHelper.Call(call))
						result = asyncCallHelper.Value;
				}

				// With no result the local index stays empty, so every requested size falls back
				// to its product's default price.
				if (result != null)
				{
					foreach (var pair in result.CurrentPrices)
					{
						AddOrReplaceIndexes(pair, localIndex);
						AddOrReplaceItemByKey(pair, localItemsByKey);
					}
				}
			}

			if (!localIndex.ContainsKey(department))
			{
				foreach (var productSizeKey in productSizeKeys)
				{
					// GetValueOrDefault yields 0 when the product has no default sale price.
					prices.Add(productSizeKey, productSizeKey.Product.DefaultSalePrice.GetValueOrDefault());
				}

				return prices;
			}

			foreach (var productSizeKey in productSizeKeys)
			{
				if (!localIndex[department].ContainsKey(productSizeKey.Product))
				{
					prices.Add(productSizeKey, productSizeKey.Product.DefaultSalePrice.GetValueOrDefault());
					continue;
				}

				decimal price;
				var priceListItemKeys = localIndex[department][productSizeKey.Product];
				if (!priceListItemKeys.Any(priceForProduct => priceForProduct.ProductSizeComboKey.Equals(productSizeKey)))
				{
					price = productSizeKey.Product.DefaultSalePrice.GetValueOrDefault();
					prices.Add(productSizeKey, price);
					continue;
				}

				// Only non-scheduled entries for the exact product size are used for pricing, and
				// they are not filtered by DateFrom or DateTo here.
				var restoredPriceListKeys = priceListItemKeys
					.Where(item => !item.ScheduledDocumentId.HasValue && item.ProductSizeComboKey.Equals(productSizeKey))
					.ToArray();
				// Two ordinary entries for the same size are treated as an error instead of
				// picking one.
				if (restoredPriceListKeys.Count() > 1)
				{
					throw new BrarovoException(
						$"More than one price list for {productSizeKey.Product} ({productSizeKey.ProductSize}) on {date}");
				}

				if (restoredPriceListKeys.Any())
				{
					var priceListItem = localItemsByKey[restoredPriceListKeys.Single()];
					// The category price is used when a category is given and the item has an
					// entry for its id; otherwise the base price, or 0 when that is null.
					if (category == null || !priceListItem.PricesForCategories.TryGetValue(category.Id, out price))
					{
						price = priceListItem.Price.GetValueOrDefault();
					}
				}
				else
				{
					price = productSizeKey.Product.DefaultSalePrice.GetValueOrDefault();
				}
				prices.Add(productSizeKey, price);
			}

			return prices;
		}

		/// <summary>
		/// Refuses to start when disconnected, while a forced update runs, or for a non-forced
		/// update while another non-forced one runs. A forced update may start during a non-forced
		/// one. On success it sets the flag that EndUpdate later clears.
		/// </summary>
		private bool CheckBeforeUpdate(bool force)
		{
			if (!CanUpdate)
				return false;

			if (IsInForceMode)
				return false;

			if (isWorking && !force)
				return false;

			if (force)
			{
				IsInForceMode = true;
			}
			else
			{
				isWorking = true;
			}

			return true;
		}

		private void RemoveById(Guid id)
		{
			// Unknown ids are ignored, so deletions for items never loaded are harmless.
			if (!KeysById.ContainsKey(id))
				return;

			var key = KeysById[id];
			RemoveFromIndexes(key);
			ItemsByKey.Remove(key);
			ItemsById.Remove(id);
			KeysById.Remove(id);
		}

		private void RemoveByDto(KeyValuePair<PriceListItemKey, PriceListItemDto> priceList)
		{
			ItemsByKey.Remove(priceList.Key);
			ItemsById.Remove(priceList.Value.Id);
			KeysById.Remove(priceList.Value.Id);
			RemoveFromIndexes(priceList.Key);
		}

		/// <summary>
		/// Only the key is removed; emptied product lists and department entries stay in Indexes,
		/// and IncludedInMenu then falls back to the product default for them.
		/// </summary>
		private void RemoveFromIndexes(PriceListItemKey priceListKey)
		{
			//df нужно удалить все pricelists/productsizes, которые есть в загруженных данных для этого департамента
			if (Indexes.ContainsKey(priceListKey.Department) &&
				Indexes[priceListKey.Department].ContainsKey(priceListKey.Product))
			{
				Indexes[priceListKey.Department][priceListKey.Product].Remove(priceListKey);
			}
		}

		private void ClearAll(ICollection<DepartmentEntity> departmentsToClear)
		{
			// Clears everything when there is no filter, when all departments are cached, or when
			// the filter covers every known department. Example: known {A, B} and clearing {A}
			// removes only A's items. Schedule documents are left to the caller.
			if (departmentsToClear == null || knownDepartments == null || knownDepartments.All(departmentsToClear.Contains))
			{
				Indexes.Clear();
				ItemsByKey.Clear();
				ItemsById.Clear();
				KeysById.Clear();
				return;
			}

			foreach (var department in departmentsToClear)
			{
				if (Indexes.ContainsKey(department))
				{
					//собираем все priceListItemKeys для департамента
					var departmentIndex = Indexes[department];
					var allPriceListItemKeysForDepartment = new List<PriceListItemKey>();
					foreach (var list in departmentIndex.Values)
					{
						allPriceListItemKeysForDepartment.AddRange(list);
					}

					//удаляем priceListItemDto, которые соответствуют этим ключам
					foreach (var item in ItemsByKey.Where(item => allPriceListItemKeysForDepartment.Contains(item.Key)).ToList())
					{
						RemoveByDto(item);
					}
				}
			}
		}

		private void AddOrReplaceItemByKey(KeyValuePair<PriceListItemKey, PriceListItemDto> priceList, Dictionary<PriceListItemKey, PriceListItemDto> itemsByKeyToAlter)
		{
			itemsByKeyToAlter.Remove(priceList.Key);
			itemsByKeyToAlter.Add(priceList.Key, priceList.Value);
		}

		private void AddOrReplaceItemById(KeyValuePair<PriceListItemKey, PriceListItemDto> priceList, Dictionary<Guid, PriceListItemDto> itemsByIdToAlter)
		{
			itemsByIdToAlter.Remove(priceList.Value.Id);
			itemsByIdToAlter.Add(priceList.Value.Id, priceList.Value);
		}

		private void AddOrReplaceKeysById(KeyValuePair<PriceListItemKey, PriceListItemDto> priceList, Dictionary<Guid, PriceListItemKey> keysByIdToAlter)
		{
			keysByIdToAlter.Remove(priceList.Value.Id);
			keysByIdToAlter.Add(priceList.Value.Id, priceList.Key);
		}

		protected void AddOrReplaceScheduleDocument(KeyValuePair<Guid, TreeMenuChangeDocumentHeaderDto> document)
		{
			ScheduleDocuments.Remove(document.Key);
			ScheduleDocuments.Add(document.Key, document.Value);
		}

		/// <summary>
		/// A department seen for the first time is registered in knownDepartments. When the key is
		/// already listed, its old item is removed from the shared dictionaries and the key is
		/// re-added once, so it is never duplicated.
		/// </summary>
		private void AddOrReplaceIndexes(KeyValuePair<PriceListItemKey, PriceListItemDto> priceList, Dictionary<DepartmentEntity, Dictionary<Product, List<PriceListItemKey>>> indexesToAlter)
		{
			//въ данных может быть два enabled прайслиста на один продукт, но появление есть не new, а replace, из-за этого на продукт появляется два PriceListItemKey с одним дто.
			if (!indexesToAlter.ContainsKey(priceList.Key.Department))
			{
				if (knownDepartments != null && !knownDepartments.Contains(priceList.Key.Department))
					knownDepartments.Add(priceList.Key.Department);

				var priceListItemKeys = new List<PriceListItemKey> { priceList.Key };
				var dictionaryProduct = new Dictionary<Product, List<PriceListItemKey>> { { priceList.Key.Product, priceListItemKeys } };
				indexesToAlter.Add(priceList.Key.Department, dictionaryProduct);
				return;
			}

			var byDepartment = indexesToAlter[priceList.Key.Department];
			if (!byDepartment.ContainsKey(priceList.Key.Product))
			{
				var priceListItemKeys = new List<PriceListItemKey> { priceList.Key };
				byDepartment.Add(priceList.Key.Product, priceListItemKeys);
				return;
			}

			var priceListItemKeyList = byDepartment[priceList.Key.Product];
			if (priceListItemKeyList.Remove(priceList.Key))
			{
				if (ItemsByKey.ContainsKey(priceList.Key))
				{
					var priceListItemDto = ItemsByKey[priceList.Key];
					var priceListItemId = priceListItemDto.Id;
					ItemsByKey.Remove(priceList.Key);
					ItemsById.Remove(priceListItemId);
					KeysById.Remove(priceListItemId);
				}
			}

			priceListItemKeyList.Add(priceList.Key);
		}

		protected void AddOrReplace(KeyValuePair<PriceListItemKey, PriceListItemDto> priceList)
		{
			// Indexes must be updated first: AddOrReplaceIndexes removes an existing entry for the
			// key from ItemsByKey, ItemsById and KeysById, and the next three calls then store the
			// new item.
			AddOrReplaceIndexes(priceList, Indexes);
			AddOrReplaceItemByKey(priceList, ItemsByKey);
			AddOrReplaceItemById(priceList, ItemsById);
			AddOrReplaceKeysById(priceList, KeysById);
		}

		private void ProcessCacheByUpdateType(PriceListUpdateDto callResult, ICollection<DepartmentEntity> requestedDepartments)
		{
			var updateType = callResult.UpdateType;
			switch (updateType)
			{
				// A full answer replaces the requested departments' items and the schedule
				// documents; a detailed answer only deletes the listed ids and merges documents.
				// Any other update type throws.
				case PriceListUpdateType.FULL:
					//удаление всех продуктов для того департамента, который был полностью передан
					ClearAll(requestedDepartments);
					ScheduleDocuments.Set(callResult.Documents);
					break;
				case PriceListUpdateType.DETAILED:
					foreach (var id in callResult.DeletedItemIds)
					{
						RemoveById(id);
					}
					foreach (var document in callResult.Documents)
					{
						AddOrReplaceScheduleDocument(document);
					}
					break;
				default:
					throw new UnsupportedEnumValueException<PriceListUpdateType>(callResult.UpdateType);
			}
		}


		private void UpdateData(PriceListUpdateDto callResult, ICollection<DepartmentEntity> requestedDepartments, bool applyLowestRevision = false)
		{
			if (requestedDepartments == null)
				knownDepartments = null;

			// Order matters: clearing or deletions first, then expired prices, then current
			// prices, so fresh items are not removed by the same answer.
			ProcessCacheByUpdateType(callResult, requestedDepartments);

			foreach (var item in callResult.ExpiredPrices)
				RemoveByDto(item);

			foreach (var item in callResult.CurrentPrices)
				AddOrReplace(item);

			// A partial answer for new departments keeps the lower revision and the old date, so
			// the follow-up request for all known departments starts early enough. Example:
			// KnownRevision 50 and RevisionTo 60 leaves 50; with -1 it stays -1.
			if (applyLowestRevision)
			{
				KnownRevision = Math.Min(KnownRevision, callResult.RevisionTo);
			}
			else
			{
				// A normal answer only moves the revision and the date forward, never back.
				if (callResult.RevisionTo > KnownRevision)
					KnownRevision = callResult.RevisionTo;

				if (KnownDate == null || callResult.TargetDay > KnownDate)
					KnownDate = callResult.TargetDay;
			}
		}

		private void LoadDataFromServer(bool force, int knownRevisionForRequest, DateTime? knownDateForRequest, DateTime targetDay, HashSet<DepartmentEntity> departments, bool requestForKnownDepartmentsAfter, PriceListUpdateCallType priceListUpdateCallType)
		{
			var call = ServiceClientFactory.PriceListUpdateService.GetPriceListUpdateFlushed(knownRevisionForRequest, knownDateForRequest, targetDay, false, departments, null, null);

			try
			{
				// In async mode the result is applied in the callback; errors other than
				// connection exceptions are shown to the user in the main form.
				if (priceListUpdateCallType == PriceListUpdateCallType.ASYNC)
				{
					call.CallAsync(result =>
					{
						SuccessfulCall(result, departments, force, requestForKnownDepartmentsAfter, priceListUpdateCallType);
					}, (error, exception) =>
					{
						if (error && exception is not null && exception is not BrarovoServiceConnectionException)
							GuiExceptionHandler.ShowExceptionForm(exception, MainFormInstance.MainForm, false);
					}, null);
				}
				else
				{
					PriceListUpdateDto updateDto = null;
					// SYNC_WITH_CATCH goes through AsyncCallHelper and gets null on failure; plain
					// SYNC uses CallSync, whose exceptions reach the caller after the finally
					// block releases the flag.
					if (priceListUpdateCallType == PriceListUpdateCallType.SYNC_WITH_CATCH)
					{
						var asyncCallHelper = new AsyncCallHelper<PriceListUpdateDto>();
						if (asyncCallHelper.Call(call))
							updateDto = asyncCallHelper.Value;
					}
					else
					{
						updateDto = call.CallSync();
					}

					if (updateDto != null)
					{
						SuccessfulCall(updateDto, departments, force, requestForKnownDepartmentsAfter,
							priceListUpdateCallType);
					}
					else
					{
						EndUpdate(force);
					}
				}
			}
			finally
			{
				EndUpdate(force);
			}
		}

		private void SuccessfulCall(PriceListUpdateDto result, HashSet<DepartmentEntity> departments, bool force, bool requestForKnownDepartmentsAfter, PriceListUpdateCallType callType)
		{
			// When new departments were fetched and more than one department is known, the partial
			// result is applied without raising Updated, the flag is released, and a forced update
			// over all known departments follows; that update raises Updated once it succeeds.
			if (requestForKnownDepartmentsAfter && knownDepartments != null && knownDepartments.Count > 1)
			{
				HandleResultWithoutEvent(result, departments);
				EndUpdate(force);
				Update(knownDepartments, callType, true);
			}
			else
			{
				HandleResult(result, departments);
				EndUpdate(force);
			}
		}

		private void EndUpdate(bool force)
		{
			if (force)
			{
				IsInForceMode = false;
			}
			else
			{
				isWorking = false;
			}
		}

		private void HandleResultWithoutEvent(PriceListUpdateDto result, ICollection<DepartmentEntity> requestedDepartments)
		{
			UpdateData(result, requestedDepartments, true);
		}

		private void HandleResult(PriceListUpdateDto result, ICollection<DepartmentEntity> requestedDepartments)
		{
			UpdateData(result, requestedDepartments);

			// Subscribers are notified only after the cache and the revision and date have been
			// updated.
			if (Updated != null)
				Updated(result);
		}

		private void timer_Tick(object sender, EventArgs e)
		{
			if (!ShouldUpdate)
				return;

			// Automatic refreshes are non-forced and unfiltered, so a forced update in progress
			// makes CheckBeforeUpdate skip this tick.
			Update(null, PriceListUpdateCallType.ASYNC);
		}
	}
}
