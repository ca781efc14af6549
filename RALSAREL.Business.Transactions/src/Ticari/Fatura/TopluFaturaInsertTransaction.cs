/*
 * Inserts many invoices in one database round trip. CommandBuilderHelper turns each invoice into
 * SQL, the pieces are placed after a block that recreates a temporary table, a QR-mandatory update
 * is appended, and the table's rows are read back at the end. The returned rows go to
 * FaturaAktarimHelper.FaturaKalemIdAyarla, and the kalem_id of rows with id_tipi 1 is sent to
 * fun_alis_siparis_kontrol, whose rows become FarkliSiparisListesi entries. Errors are saved to
 * the FaturaTopluAktarim log, and their message is returned on the response. The class reports
 * itself as an Invoice Add operation.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.CodeBuilders;
using RALSAREL.Common.Objects.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.Objects.SystemTypes;
using RALSAREL.Common.StaticData;
using RALSAREL.Common.StaticData.Session;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace RALSAREL.Business.Transactions.Ticari.Fatura
{
	public class TopluFaturaInsertTransaction : BaseBusinessTransaction
	{
		private int TargetId;
		private ralsarel_view_alis_fatura_log preLogFatura;

		public override AuthenticationFunctionType FunctionType
		{
			get
			{
				return AuthenticationFunctionType.Invoice;
			}
		}

		public override AuthenticationOperationType OperationType
		{
			get
			{
				return AuthenticationOperationType.Add;
			}
		}

		/// <summary>
		/// bu transaction birden fazla eklemede işlem başlatılmadan çekilip eklendiği için önce mapping yaparız.
		/// </summary>
		/// <param name="RequestMessage"></param>
		/// <returns></returns>
		public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
		{
			//fatura ortalama alış fiyatı
			double genelToplam = 0;
			double alisFiyat = 0;
			double ortalamaAlisFiyat = 0;


			TopluFaturaInsertRequest request = RequestMessage as TopluFaturaInsertRequest;
			FaturaInsertResponse response = new FaturaInsertResponse();

			var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

			// Runs before the try block, so an exception thrown here reaches the caller without
			// being logged.
			FaturaAktarimHelper.HataliQrKodlariTemizle(request);
			try
			{
				string commands = string.Empty;
				foreach (var item in request.FaturaListesi)
				{
					// Invoices without a header get a new one whose user carries the session's
					// UserId before the item is turned into SQL.
					if (item.Header == null)
					{
						item.Header = new BusinessRequestHeader();
						item.Header.User = new RALSARELUser { UserId = RalsarelSession.UserId };
					}

					// Statements are appended in list order, each followed by a newline. An empty
					// list leaves commands empty, skips all database work, and still reports
					// success with FaturaListesi unassigned.
					commands += CommandBuilderHelper.GenerateFaturaInsertSql(item);
					commands += "\n";
				}

				if (commands != string.Empty)
				{
					string karekodZorunluCommands = CommandBuilderHelper.GetKarekodZorunlulukUpdateCommand(request);


					// The DO block drops and recreates fatura_kalem_id_list with ON COMMIT DROP,
					// so the table exists only within the transaction that runs this batch. The
					// trailing SELECT returns whatever rows the table holds at the end.
					string commandText = @"DO $$
									BEGIN
									DROP TABLE IF EXISTS fatura_kalem_id_list;
									CREATE TEMP TABLE fatura_kalem_id_list
									(
										kalem_id integer,
										fatura_no character varying(50),
										kalem_order integer,
										id_tipi integer)
									ON COMMIT DROP;
									END $$;
									" + commands
									+ karekodZorunluCommands +
									"SELECT * FROM fatura_kalem_id_list";


					var dataTable = commandExecuter.ExecuteReaderCommand(commandText, true);

					// Receives the same rows that are scanned below, and the response's
					// FaturaListesi is copied from the request only after this call.
					FaturaAktarimHelper.FaturaKalemIdAyarla(request, dataTable);

					List<int> kalemIdList = new List<int>();
					foreach (DataRow dtRow in dataTable.FirstTable.Rows)
					{
						// Field<int> throws on a DBNull id_tipi or kalem_id, which sends the whole
						// call to the catch. Only rows whose id_tipi is 1 add an id.
						var idTipi = dtRow.Field<int>("id_tipi");
						if (idTipi == 1)
						{
							var kalemId = dtRow.Field<int>("kalem_id");
							kalemIdList.Add(kalemId);
						}
					}

					if (kalemIdList.Count > 0)
					{
						ParameterBag param = new ParameterBag();
						param.AddNewParameter("_fatura_kalem_list", kalemIdList);
						var result = commandExecuter.ExecuteSpReader("fun_alis_siparis_kontrol", param);
						// The list is created only when at least one id was collected, so with
						// none FarkliSiparisListesi stays unassigned. Once created, it stays empty
						// if the function returns no value.
						response.FarkliSiparisListesi = new List<FarkliSiparisObject>();
						if (result.HasValue)
						{
							foreach (DataRow row in result.FirstTable.Rows)
							{
								// Every column read here uses a non-nullable Field type, so a
								// DBNull in any of them throws.
								response.FarkliSiparisListesi.Add(new FarkliSiparisObject
								{
									UrunAdi = row.Field<string>("urun_adi"),
									FaturaNo = row.Field<string>("fatura_no"),
									DepocuFiyatKalem = row.Field<decimal>("depocu_fiyat_kalem"),
									DepocuFiyatSiparis = row.Field<decimal>("depocu_fiyat_siparis"),
									MalAdetKalem = row.Field<int>("mal_adet_kalem"),
									MalAdetSiparis = row.Field<int>("mal_adet_siparis"),
									MalFazlasiKalem = row.Field<int>("mal_fazlasi_kalem"),
									MalFazlasiSiparis = row.Field<int>("mal_fazlasi_siparis"),
									VadeTarihKalem = row.Field<DateTime>("vade_tarihi_kalem"),
									VadeTarihSiparis = row.Field<DateTime>("vade_tarihi_siparis"),
								});
							}
						}
					}

					// ToArray copies the list, not the invoice objects, which are the same
					// instances the request holds.
					response.FaturaListesi = request.FaturaListesi.ToArray();
				}

				response.IsTransactionSuccess = true;
				return response;
			}
			catch (Exception ex)
			{
				response.IsTransactionSuccess = false;
				// The caller gets only the top-level message. The saved log adds the stack trace
				// and, when present, the inner exception's message and trace.
				response.ErrorMessageText = ex.Message;
				string errorMessage = string.Empty;
				errorMessage += ex.Message + "\n" + ex.StackTrace;
				if (ex.InnerException != null)
				{
					errorMessage += "INNSER EXCEPTION\n" + ex.InnerException.Message + "\n" + ex.InnerException.StackTrace;
				}
				SystemHelpers.SaveLogs(errorMessage, "FaturaTopluAktarim");
			}

			if (genelToplam < 0 || alisFiyat < 0 || ortalamaAlisFiyat < 0)
			{
				return null;
			}

			return response;
		}

		/// <summary>
		/// Left empty, so this transaction builds no log object of its own.
		/// </summary>
		protected override void GenerateLogObject()
		{

		}
	}
}
