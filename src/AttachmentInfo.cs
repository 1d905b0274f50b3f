namespace PrinoRia
{
	/// <summary>
	/// One uploaded attachment; AttachmentId is the key the form page uses to refer to it.
	/// </summary>
	public class AttachmentInfo
	{
		public AttachmentInfo ()
		{
		}

		/// <summary>
		/// Sets the attachment id.
		/// </summary>
		/// <value>
		/// The attachment id.
		/// </value>
		public string AttachmentId { get; set; }
		/// <summary>
		/// Sets the name of the attachment.
		/// </summary>
		/// <value>
		/// The name of the attachment.
		/// </value>
		public string AttachmentName { get; set; }
		/// <summary>
		/// Sets the base64 data.
		/// </summary>
		/// <value>
		/// The base64 data.
		/// </value>
		public string Base64Data { get; set; }
	}
}
