using UnityEngine;
public class Invoke_admob : MonoBehaviour{
	void  Start() {
		#if UNITY_ANDROID
			AndroidAdMobController.instance.Init("ca-app-pub-0000000000000000/0000000000");
			AndroidAdMobController.instance.SetInterstisialsUnitID("ca-app-pub-0000000000000000/0000000000");
		#elif UNITY_IPHONE
			IOSAdMobController.instance.Init("ca-app-pub-0000000000000000/0000000000");
			IOSAdMobController.instance.SetInterstisialsUnitID("ca-app-pub-0000000000000000/0000000000");
		#endif

    }
		
	void Update()  {     }

}
