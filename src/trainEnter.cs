/*
 * Fades four sprites out while the player is inside this trigger and back in when they leave,
 * changing alpha by fadeSpeed per second; entering or leaving cancels the opposite fade, so a
 * reversal continues from the current alpha.
 */
using UnityEngine;

public class trainEnter : MonoBehaviour{
	
	public float fadeSpeed;
	bool doFadeOut;
	bool doFadeIn;
	public SpriteRenderer outSprite1;
	public SpriteRenderer outSprite2;
	public SpriteRenderer outSprite3;
	public SpriteRenderer outSprite4;
	public trainEnter () {
		fadeSpeed = 2;
	}
	// Use this for initialization
	public void  Start (){
	}
	
	// Update is called once per frame
	public void  Update (){
		
		if(doFadeOut)
		{
			// Only outSprite1's alpha decides whether a step runs or the fade stops, so the others
			// follow it only if they start at the same alpha. Example: with fadeSpeed 2 a fade
			// from 1 to 0 takes half a second.
			if(outSprite1.color.a > 0)
			{
				// Alpha is not clamped, so the last step can leave it slightly below 0, or above 1
				// when fading in, which the checks after each block still treat as done.
				float alpha1 = outSprite1.color.a - fadeSpeed * Time.deltaTime;
				Color outSprite1Color = outSprite1.color;
				outSprite1Color.a = alpha1;
				outSprite1.color = outSprite1Color;
				float alpha2 = outSprite2.color.a - fadeSpeed * Time.deltaTime;
				Color outSprite2Color = outSprite2.color;
				outSprite2Color.a = alpha2;
				outSprite2.color = outSprite2Color;
				float alpha3 = outSprite3.color.a - fadeSpeed * Time.deltaTime;
				Color outSprite3Color = outSprite3.color;
				outSprite3Color.a = alpha3;
				outSprite3.color = outSprite3Color;
				float alpha4 = outSprite4.color.a - fadeSpeed * Time.deltaTime;
				Color outSprite4Color = outSprite4.color;
				outSprite4Color.a = alpha4;
				outSprite4.color = outSprite4Color;
			}
		}
		if(outSprite1.color.a <= 0)
			doFadeOut = false;

		if(doFadeIn)
		{
			if(outSprite1.color.a < 1)
			{
				float alpha1 = outSprite1.color.a + fadeSpeed * Time.deltaTime;
				Color outSprite1Color = outSprite1.color;
				outSprite1Color.a = alpha1;
				outSprite1.color = outSprite1Color;
				float alpha2 = outSprite2.color.a + fadeSpeed * Time.deltaTime;
				Color outSprite2Color = outSprite2.color;
				outSprite2Color.a = alpha2;
				outSprite2.color = outSprite2Color;
				float alpha3 = outSprite3.color.a + fadeSpeed * Time.deltaTime;
				Color outSprite3Color = outSprite3.color;
				outSprite3Color.a = alpha3;
				outSprite3.color = outSprite3Color;
				float alpha4 = outSprite4.color.a + fadeSpeed * Time.deltaTime;
				Color outSprite4Color = outSprite4.color;
				outSprite4Color.a = alpha4;
				outSprite4.color = outSprite4Color;
			}
		}
		if(outSprite1.color.a >= 1)
			doFadeIn = false;
		
	}
	
	public void  OnTriggerEnter ( Collider player  ){
		
		if(player.tag == "Player")
		{
			doFadeOut = true;
			doFadeIn = false;
		}
	}
	
	public void  OnTriggerExit ( Collider player  ){
		if(player.tag == "Player")
		{
			doFadeIn = true;
			doFadeOut = false;
		}
	}
}
