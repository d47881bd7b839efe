/*
 * Lazily builds one 2D UI setup: a root object on the "UI" layer with a UIRoot and UIPanel, plus a
 * child orthographic camera carrying a UICamera. Every public getter calls PreCreate first, so
 * whichever is called first creates everything, and later calls return the cached objects.
 */
using UnityEngine;


public class GUIRoot
{
	// UI Root
	static GameObject			m_uiRootObj = null;

	static UIRoot				m_uiRoot;
	static GameObject			m_cameraObj;
	static Camera				m_camera;
	static UICamera				m_uiCamera;
	
	static private void PreCreate()
	{
		// m_uiRoot is assigned last, so this guard passes only after every part exists; Unity's
		// overloaded == also treats a destroyed UIRoot as null, which triggers a full rebuild.
		if( m_uiRoot == null )
		{

			int layer_2dui = LayerMask.NameToLayer("UI");
			
			m_uiRootObj = new GameObject("UI Root(2D)");
			
			// Setting layer to UI
			m_uiRootObj.layer = layer_2dui;
			
			// Creating main Root
			UIRoot uiRoot = m_uiRootObj.AddComponent<UIRoot>() as UIRoot;
			uiRoot.scalingStyle = UIRoot.Scaling.ConstrainedOnMobiles;
			
			// Narrower screens get a taller reference height: 1024x768 (about 1.33) uses 768,
			// while 1136x640 (about 1.78) uses 640.
			if(((double) Screen.width / (double) Screen.height) < 1.49)
			{
				uiRoot.manualHeight = 768;
			}
			else
			{
				uiRoot.manualHeight = 640;
			}
			
			m_cameraObj = new GameObject("Camera");
			m_cameraObj.transform.parent = m_uiRootObj.transform;
			
			m_camera = m_cameraObj.AddComponent<Camera>();
			 float nearvalue = -1;
			// Setting up camera
			m_camera.gameObject.layer = layer_2dui;
			// Works out to depth 0.
			m_camera.depth = nearvalue+1;
			m_camera.backgroundColor = Color.black;
			// The mask sets only the UI layer's bit, so this camera renders nothing else.
			m_camera.cullingMask = 1 << layer_2dui;
			m_camera.orthographicSize = 1;
			m_camera.orthographic = true;
			m_camera.nearClipPlane = -2;
			m_camera.farClipPlane = 2;
			
			m_uiCamera = m_cameraObj.AddComponent<UICamera>() as UICamera;
			
			m_uiRootObj.AddComponent<UIPanel>();
			
			m_uiRoot = uiRoot;

		}
	}
	
	static public GameObject			GetUIRootObj()
	{
		PreCreate();
		return m_uiRootObj;
	}
	
	static public UIRoot				GetUIRoot()
	{
		PreCreate();
		return m_uiRoot;
	}
	
	static public GameObject			GetCameraObj()
	{
		PreCreate();
		return m_cameraObj;
	}
	static public Camera				GetCamera()
	{
		PreCreate();
		return m_camera;
	}
	
	static public UICamera				GetUICamera()
	{
		PreCreate();
		
		return m_uiCamera;
	}
}
