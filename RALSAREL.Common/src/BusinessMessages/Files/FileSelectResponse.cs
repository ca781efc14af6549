/*
 * Returns ralsarel_tbl_dosya rows in FileList and has no data-contract attributes.
 */
using System.Collections.Generic;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Files
{
	public class FileSelectResponse : BaseBusinessResponse
	{
		public List<ralsarel_tbl_dosya> FileList { get; set; }
	}
}
