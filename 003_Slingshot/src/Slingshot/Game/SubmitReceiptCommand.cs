/*
 * Submits a purchase receipt to the server. A Payload_Form already in the request is kept;
 * otherwise the last pending receipt fills it. The protobuf accept header is then added.
 */
using Lanmefen.Logging;
namespace Slingshot.Game
{
	class SubmitReceiptCommand : RestServiceCommand
	{
		public SubmitReceiptCommand() : base() {
		}

		[Inject]
		public BuildConfigModel _buildConfigModel{ get; set;}

		[Inject]
		public PendingReceiptsModel _pendingReceiptsModel{ get; set; }

		[Inject]
		public AnalyticsService _analyticsService{ get; set; }

		protected override void populate()
		{
			base.populate();

			if (!_requestData.ContainsKey("Payload_Form"))
			{
				string lastPendingReceiptData = _pendingReceiptsModel.getLastPendingReceiptData();
				_requestData["Payload_Form"] = lastPendingReceiptData;
			}

			populateRequestDataWithProtobufAcceptHeader();
		}
	}
}
