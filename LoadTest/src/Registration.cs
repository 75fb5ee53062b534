/*
 * Builds a registration scenario as a small graph of Steps, starting at the secured status page
 * and linked through their OnNext delegates. Each step types into or clicks elements by id on the
 * shared Session. Its OnNext then reads the page's error message to choose where to go. A login
 * with no error leads to NextScenario, an access-denied login leads to registration, and a
 * duplicate-email registration falls back to password reset. Failure paths call Terminate on the
 * session and return null.
 */
using System;
using System.Linq;

namespace LoadTest
{
    public class Registration : Scenario
    {
        protected Step start;
        protected Step login;
        protected Step register;
        protected Step enterRegistration;
        protected Step cancelRegistration;
        protected Step resetPassword;

        public Registration()
        {
            // The OnNext lambdas read the step fields when they run, not when they are built, so
            // referring to login here before it is assigned below still yields the later Step.
            FirstStep = start = new Step( "Open secured page" ) {
                OnAction = s => s.Web.Navigate( new Uri( s.Data.Target, "Secure/Status.aspx" ) ),
                OnNext = s => login
            };

            login = new Step( "Try logging in" ) {
                OnAction = s =>
                {
                    s.TypeText( "MainContent_Email", s.Data.Email );
                    s.TypeText( "MainContent_Password", s.Data.Password );
                    s.Click( "MainContent_btnLogin" );
                },
                OnNext = s =>
                {
                    String error = s.GetText( "MainContent_ErrorMessage" );
                    // GetText returns an empty string when the element is absent, so a page
                    // without an error element also counts as a successful login.
                    if ( error.Length == 0 )
                        return NextScenario;
                    else if ( error.Contains( "Access denied" ) )
                        return register;
                    // Any other non-empty error text goes straight to password reset and skips
                    // registration.
                    return resetPassword;
                }
            };

            register = new Step( "Start registration" ) {
                OnAction = s =>
                {
                    s.Click( "MainContent_register" );
                },
                OnNext = s => enterRegistration
            };

            enterRegistration = new Step( "Enter registration data" ) {
                OnAction = s =>
                {
                    s.TypeText( "MainContent_Email", s.Data.Email );
                    s.TypeText( "MainContent_Password", s.Data.Password );
                    s.TypeText( "MainContent_FirstName", s.Data.FirstName );
                    s.TypeText( "MainContent_LastName", s.Data.LastName );
                    s.TypeText( "MainContent_AboutMe", s.Data.About );
                    s.Click( "MainContent_btnRegister" );
                },
                OnNext = s =>
                {
                    String error = s.GetText( "MainContent_ErrorMessage" );
                    if ( error.Contains( "User with this e-mail address already exists." ) )
                        return cancelRegistration;
                    else
                    {
                        // An empty error after registering returns null without terminating; only
                        // a non-empty message other than the duplicate-email one ends the session.
                        if ( !String.IsNullOrEmpty( error ) )
                            s.Terminate( "Could not register: " + error );
                        return null;
                    }
                }
            };

            cancelRegistration = new Step( "User already exists. Reset password instead" ) {
                OnAction = s => s.Click( "MainContent_btnCancel" ),
                OnNext = s => resetPassword
            };

            resetPassword = new Step( "Reset password" ) {
                OnAction = s => s.Click( "MainContent_passwordReset" ),
                OnNext = s =>
                {
                    String error = s.GetText( "MainContent_ErrorMessage" );
                    if ( error.Contains( "Cannot reset the password." ) )
                        s.Terminate( "Could not reset password" );
                    return null;
                }
            };
        }
    }
}
