using UnityEngine;

public class stolb_RB_Destroy : MonoBehaviour {
	public float destroytime;
	public AudioClip DestroySound;
	private GameObject DestroyAudio;
	
	//ПЕРЕМЕННАЯ ДЛЯ СВОЙСТВ РИЖИДБОДИ
	private Rigidbody rigbod;
	
   /// <summary>
   /// Any first collision turns the object into a 1000-mass rigidbody and starts the removal timer
   /// and sound. Later collisions find the rigidbody and do nothing.
   /// </summary>
   void OnCollisionEnter () {
		if(gameObject.rigidbody)
		{	
		}
		else{
			//ДОБАВЛЯЕМ СВОЙСТВО РИЖИДБОДИ НА КОЛИ ДОБАВЛЯЕМ ПЕРЕМЕННУЮ НА РИЖИДБооДИ	
			gameObject.AddComponent<Rigidbody>();
			rigbod = GetComponent<Rigidbody>();
			rigbod.mass = 1000;
		
			//ПОСТАВИТЬ ПАУЗУ И ВЫЗВАТЬ ФУНКЦИЮ ЧЕРЕЕЕЕЕЕЕЕЕЕЕЕЕЕЕЗ СЕК УДАЛИТЬ
			Invoke("Destroystart", destroytime);
        // The looping sound is a child of this object, so it is destroyed with it after
        // destroytime.
        DestroyAudio = new GameObject("DestroySound1");
        DestroyAudio.transform.position = transform.position;
        DestroyAudio.transform.rotation = transform.rotation;
        DestroyAudio.transform.parent = transform;
        DestroyAudio.AddComponent<AudioSource>();
        DestroyAudio.audio.minDistance = 5;
        DestroyAudio.audio.clip = DestroySound;
        DestroyAudio.audio.loop = true;
        DestroyAudio.audio.Play();
		}
	}
	//ФУНКЦИЯ УДАЛЕНИЯ
	void Destroystart() {
		Destroy(gameObject);				
	}
}
