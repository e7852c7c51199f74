/*
 * Carries a message from an observeable to its observers: a kind tag from the nested enum plus an
 * optional object payload, both still settable after construction.
 */
namespace Utils.Observer
{
	// message send to the Observer
	public class Notification
	{
		
		public enum Type
		{
			NONE, SELECTIONCHANGED, FILE_SYNC, REFRESH, RENAME_NODE, NEW_PROJECT, OPEN_PROJECT,SAVE_PROJECT,UNSELECTNODE,
		WORDCOUNT,SORT,
		ProjectUpdateStatus, ProjectChanged, RefeshProjectView, SaveProject, NodeLoaded, NoneSelected, RenameOnDisk,
		NodeMoved, NodeSelected, UpdateRichText, PageViewChanged, FILE_CHANGE
		}; 
		private object _changedObject;
		private Type _notificationType;
		public object ChangedObject
		{
			get { return _changedObject; }
			set { _changedObject = value; }
		}
		public Type NotificationType
		{
		    get { return _notificationType; }
		    set { _notificationType = value; }
		}
		
		
		public Notification(Type type, object obj)
		{
			_changedObject = obj;
			_notificationType = type;
		}
		/// <summary>
		/// The type-only constructor leaves the payload null, so observers reading ChangedObject
		/// must handle null; the object-only constructor below tags the message NONE instead.
		/// </summary>
		public Notification(Type type)
		{
			_changedObject = null;
			_notificationType = type;
		}
		public Notification(object obj)
		{
			_changedObject = obj;
			_notificationType = Type.NONE;
		}
	}
}
