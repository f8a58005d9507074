namespace JallaVik.FaxManNet
{
	public enum FaxError
	{
		Ok,
		BadAcknowledgement,
		BadFaxmodem,
		ErrorInitializingModem,
		BadFDIS,
		BadFLID,
		DialError,
		ConnectFailed,
		BadFCSI,
		BadNegFDIS,
		BadState,
		LineBusy,
		NoDialTone,
		NoConnect,
		Cancelled,
		BadFPTS,
		BadFHNG,
		BadFDCS,
		Error,
		InvalidFile,
		BadVersion,
		Timeout,
		NoRespToMPS,
		NoRespToEOP,
		UnableToTrain,
		OpenPortFailed,
		FaxKilled,
		NoAnswer,
	}

	public enum FaxStatus
	{
		Error,
		Ok,
		Init,
		//*******************
		WaitForSend,
		SendInit,
		SendDialing,
		SendWaitConnect,
		SendConnected,
		SendNegotiating,
		SendWaitCSI,
		SendWaitDIS,
		SendDIS,
		SendWaitConnect2,
		SendNegotiateComplete,
		SendingPage,
		SendEndOfPage,
		PortShut,
		Abort,
		Complete,
		//*******************
		InitReceive,
		WaitingForRing,
		Answering,
		NegotiatingRecvParams,
		ReceivingPage,
		ReceivingPageComplete,
	}

	/// <summary>
	/// Specifies whether a fax was sent or received in normal or
	/// high resolution.
	/// </summary>
	public enum FaxResolution
	{
		Low,
		High
	}

}
