/*
 * Plain class with no serialization attributes that holds one file record, with its raw content in
 * the file_data byte array.
 */
using System;

namespace RALSAREL.Common.BusinessMessages.Files
{
	public class RxRalsarelFile
	{
		public int id { get; set; }
		public string file_name { get; set; }
		public string path { get; set; }
		public int islem_tipi { get; set; }
		public int target_id { get; set; }
		public DateTime create_date { get; set; }
		public byte[] file_data { get; set; }

	}
}
